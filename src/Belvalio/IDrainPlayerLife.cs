/*
 * Extends the lightning bolt contract with a float drain amount and with a particle attractor and
 * particle system for health.
 */
using UnityEngine;
using fertilizer.io;
using strange.extensions.promise.api;
using fertilizer.unity;

namespace Belvalio {
	public interface IDrainPlayerLife : ILightningBolt {
		float DrainAmount { get; }
		ParticleAttractor HealthAttractor { get; }
		ParticleSystem HealthParticles { get; }
	}
}
