namespace Belvalio {
  /**
    IMonsterView skill that heals the all other monsters.
  */
  public interface IHealMonsters : IMonsterSkill, IExecutable {
    /// <summary>
    /// Amount of health given to each monster.
    /// </summary>
    float HealAmount { get; }
    IEffect HealEffect { get; }
    /// <summary>
    /// The heal reaches monsters through a pulse that moves at PulseSpeed after a wait of
    /// HealDelay.
    /// </summary>
    float HealDelay { get; }
    float PulseSpeed { get; }
  }
}
