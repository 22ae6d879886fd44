/*
 * Executable challenge exposing a tutorials flag and an in-game view handle.
 */
namespace Belvalio
{
    public interface ILevelChallenge : IExecutable
    {
        bool TutorialsEnabled { get; }
        InGameChallengeHandle InGameView { get; }
    }
}
