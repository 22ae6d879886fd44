/*
 * Extends the area attack contract with a particle system for health.
 */
using UnityEngine;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio {
	public interface IDrainLife : IAreaAttack {
		ParticleSystem HealthParticles { get; }
	}
}
