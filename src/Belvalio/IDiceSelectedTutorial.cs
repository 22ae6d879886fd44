/*
 * Extends IMetaTutorial with a single read-only integer SlotIndex and declares no other members.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using strange.extensions.promise.api;
using fertilizer.unity;
using fertilizer.io;

namespace Belvalio {
	public interface IDiceSelectedTutorial : IMetaTutorial
	{
		int SlotIndex { get; }
	}
}
