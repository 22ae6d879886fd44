/*
 * Level data adding an integer count of extra toads to the shared skill level fields.
 */
namespace Belvalio
{
    public interface IPolymorphLevel : IPlayerSkillLevel
    {
        int ExtraToads { get; }

    }
}
