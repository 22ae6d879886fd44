/*
 * Declares healing. Heal takes a float percentage and an optional onDone callback and returns a
 * promise. HealOccupant takes a ParticleAttractor and an int amount for one monster, and returns a
 * ParticleAttractor.
 */
using System;
using UnityEngine;
using strange.extensions.promise.api;
using fertilizer.unity;

namespace Belvalio {
  public interface IHealer {
    IPromise Heal(ITileOccupantView origin, ParticleSystem healParticles, float maxHealthPercentage, Action onDone = null);
    ParticleAttractor HealOccupant(IMonsterView target, ParticleAttractor particleAttractor, int healAmount, Action onDone);
    int PlayerHealPending { get; }
  }
}
