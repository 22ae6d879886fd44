namespace Belvalio {
  /**
    Specific level of a skill.
   */
  public interface IHealPlayerLevel : IPlayerSkillLevel {
    /// <summary>
    /// Heal amount for this level of the skill.
    /// </summary>
    float Heal { get; }
  }
}
