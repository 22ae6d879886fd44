/*
 * Contract for a particle emitter that reports whether it is active and returns a promise from
 * each delayed, timed emission.
 */
using UnityEngine;
using strange.extensions.promise.api;

namespace fertilizer.unity {
	public interface IParticleStream {
		bool IsActive { get; }

		IPromise	Emit( int amount, Vector3 from, float emissionTime, float delay );
	}
}
