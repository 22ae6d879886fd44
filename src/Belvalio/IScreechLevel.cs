/*
 * Skill level data adding an integer number of extra stuns.
 */
namespace Belvalio
{
    public interface IScreechLevel : IPlayerSkillLevel
    {
        int ExtraStuns { get; }

    }
}
