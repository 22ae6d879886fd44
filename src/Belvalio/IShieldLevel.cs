/*
 * Skill level data adding a float Shields value.
 */
namespace Belvalio
{
    public interface IShieldLevel : IPlayerSkillLevel
    {
        float Shields { get; }
    }
}
