/*
 * Partial-level tutorial adding a roll reminder: a hand, its layer name, a float time, a dice
 * index and a forced roll.
 */
using fertilizer.geom;

namespace Belvalio
{
    public interface ILockingTutorial : IPartialLevelTutorial, IInGameTutorial, ITutorial, IExecutable
    {
        TutorialHand RollReminderHand { get; }
        string RollReminderHandLayer { get; }

        float RollReminderTime { get; }

        int ReminderDiceIndex { get; }
        IForceRoll ForceRoll { get; }
    }
}
