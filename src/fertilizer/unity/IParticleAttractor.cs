/*
 * Contract for drawing particles toward a target, where each overload returns a promise.
 * LaunchAndAttract also takes an amount and an optional position, while the Attract overloads take
 * a destroy flag, a per-update callback or a condition.
 */
using UnityEngine;
using System;
using strange.extensions.promise.api;


namespace fertilizer.unity {
	public interface IParticleAttractor {

		Action OnComplete { get; set; }
		
		IPromise LaunchAndAttract( ParticleSystem particleSystem, int amount );
		IPromise LaunchAndAttract( ParticleSystem particleSystem, int amount, Vector3 position );

		IPromise Attract( ParticleSystem particleSystem );
		IPromise Attract( ParticleSystem particleSystem, bool destroyOnComplete );
		IPromise Attract( ParticleSystem particleSystem, Action<Vector3> onUpdate );
		IPromise Attract( ParticleSystem particleSystem, Func<ParticleSystem, bool> condition );
	}
}
