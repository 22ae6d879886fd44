/*
 * A signal carrying two bools, with no members of its own.
 */
using fertilizer.unity;
using UnityEngine;
using strange.extensions.signal.impl;

namespace Belvalio
{
	public class ShowSagaMapSignal : Signal<bool, bool>{
	}
}
