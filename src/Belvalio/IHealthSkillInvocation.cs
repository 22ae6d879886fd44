/*
 * Ties a monster skill to a health percentage and an armor percentage, both held as floats.
 */
namespace Belvalio {
  public interface IHealthSkillInvocation {
    float HealthPercentage { get; }
    float ArmorPercentage { get; }
    IMonsterSkill Skill { get; }
  }
}
