/*
 * Read-only in-game tuning: a heart increase rate, an occupant count, critical hit settings, stun
 * particle prefabs and a default targeting color.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belvalio {
  public interface IInGameSettings {
    float MonsterHeartIncreaseRate { get; }
    int NormalOccupantCount { get; }
    ICriticalHits CriticalHits { get; }
    List<ParticleSystem> StunParticlesPrefabs { get; }
    Color DefaultTargetingColor { get; }
  }
}
