/*
 * Level data combining area attack and skill level fields with an integer of extra targets.
 */
namespace Belvalio
{
    public interface IRainOfArrowsLevel : IAreaAttackLevel, IPlayerSkillLevel
    {
        int ExtraTargets { get; }

    }
}
