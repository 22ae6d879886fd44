using UnityEngine;

namespace Belvalio {
  /**
    IMonsterView skill that heals the player directly.
    */
  public interface IHeal : IMonsterSkill, IExecutable {
    /// <summary>
    /// The amount of health given back to the player.
    /// </summary>
    float HealAmount { get; }
    ParticleSystem HealParticles { get; }
  }
}
