/*
 * Extends the area attack contract with a separate defence effect.
 */
using UnityEngine;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio {
	public interface IFireShield : IAreaAttack {
		IEffect DefenceEffect { get; }
	}
}
