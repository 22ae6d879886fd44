/*
 * Pairs a particle system with a promise that yields its IHardCurrencyPack later rather than at
 * once.
 */
using UnityEngine;
using fertilizer.unity;
using strange.extensions.promise.api;

namespace Belvalio {
  public interface IHardCurrencyItem {
    ParticleSystem ItemParticles { get; }
    IPromise<IHardCurrencyPack> CurrencyPack { get; }
  }
}
