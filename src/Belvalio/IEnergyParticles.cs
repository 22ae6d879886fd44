/*
 * Adds max-energy growth to a single-resource display; both AddMax overloads return a promise.
 */
using UnityEngine;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio {
	public interface IEnergyParticles : ISingleResource, IHighlightable {
		
		IPromise AddMax(int delta, bool updateAmount, Vector3 sourceWorldPos);

		/// <summary>
		/// Matches the overload above, with an explicit delay added.
		/// </summary>
		IPromise AddMax(int delta, bool updateAmount, Vector3 sourceWorldPos, float delay);
	}
}
