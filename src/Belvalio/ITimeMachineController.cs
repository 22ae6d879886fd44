/*
 * Controller exposing the current level. PrepareLevel takes a PlayCost and returns a bool, and
 * Ready is a promise. Strength, force multiplier and energy cost are read from it.
 */
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ITimeMachineController
    {
        LevelMeta CurrentLevel { get; }
        bool PrepareLevel(PlayCost cost);
        IPromise Ready { get; }
        int LevelStrength { get; }
        float GetForceMultiplier();
        int EnergyCost { get; }

    }
}
