/*
 * Defines an effect that carries a payload and a string event name, so handlers can read both
 * through this interface.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using strange.extensions.promise.api;
using fertilizer.unity;
using fertilizer.io;

namespace Belvalio {
	public interface IEventEffect : IEffect {
		IEventEffectPayload Payload { get; }
		string EventName { get; }
	}
}
