/*
 * Per-level configuration. It names implementation classes as System.Type values for the ender,
 * dice roller, looter, start command, dice builder and analytics. It also supplies titles,
 * backgrounds, reward biases, a time scale, dice and occupant overrides. InjectExtra receives the
 * scene and dialog binders, so an implementation can add its own bindings. The dice positioner,
 * level strength and dice list are settable; every other member is read-only.
 */
using fertilizer.context;
using fertilizer.io;
using System;
using System.Collections.Generic;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ILevelParameters
    {
        IDicePositioner DicePositioner { get; set; }

        ILevelStrength LevelStrength { get; set; }

        void InjectExtra(SceneContext binder, DialogBinder dialogBinder);

        /// <summary>
        /// Returned as a Type rather than an instance, so each level names which ender class to
        /// use.
        /// </summary>
        Type LevelEnderType { get; }

        Type DiceRollerType { get; }

        Type LooterType { get; }

        ILevelChallenge Challenge { get; }

        string Title { get; }

        SpriteHandle Background { get; }

        SpriteHandle BlurredBackground { get; }

        SpriteHandle DiceBackground { get; }

        // Bias of rewards by level type
        float LevelTypeRewardMultiplier { get; }

        // Bias of rewards by selectable level
        RewardModifiers EpisodeRewardModifier { get; }

        // Mission rewards, if any
        RewardModifiers LevelRewardModifier { get; }

        bool UseSelectedLevelMultiplier { get; }

        /// <summary>
        /// Slows or increases time in game
        /// </summary>
        float TimeScale { get; }

        Type StartCommandType { get; }

        Type DiceBuilderType { get; }

        Type LevelAnalyticsType { get; }

        List<Dice> Dice { get; set; }

        List<OccupantOverride> OccupantOverrides { get; }

        /// <summary>
        /// Per-loot predicate: the level decides, for each ILoot, whether it may drop.
        /// </summary>
        bool AllowLoot(ILoot loot);
    }
}
