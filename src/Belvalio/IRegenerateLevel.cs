/*
 * Skill level data adding a float Regenerate value.
 */
namespace Belvalio
{
    public interface IRegenerateLevel : IPlayerSkillLevel
    {
        float Regenerate { get; }

    }
}
