/*
 * Maps a player skill to the executor that runs it through one lookup method.
 */
namespace Belvalio
{
    public interface IPlayerSkillProvider
    {
        IPlayerSkillExecutor GetExecutorFor(IPlayerSkill skill);
    }
}
