/*
 * Executor that also replaces occupants and exposes its ILevelChallenge base.
 */
using fertilizer;

namespace Belvalio
{
    public interface ILevelChallenger : IExecutor, IOccupantReplacer, IExecutable
    {
        ILevelChallenge ChallengeBase { get; }
    }
}
