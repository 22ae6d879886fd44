/*
 * Per-level values for the heckle skill, given as two int amounts.
 */
namespace Belvalio {
  public interface IHeckleLevel : IPlayerSkillLevel {
    int CountdownIncrease { get; }
    int ExtraIncreases { get; }
  }
}
