/*
 * State for a level in progress: the target monster and whether the player chose it, dice
 * replacements, lock counts against a maximum, collected occupants and loot, start time, damage,
 * experience, critical-hit mode and the turn strength multiplier. Counters exposes the
 * IGameCounter tallies.
 */
using fertilizer;
using fertilizer.io;
using LitJson;
using strange.extensions.command.api;
using System;
using System.Collections.Generic;
using strange.extensions.context.api;

namespace Belvalio
{
    public interface IGameRecorder
    {
        IMonsterView Target { get; }
        void SetTarget(IMonsterView monster, bool playerTargeted);
        bool PlayerTargeted { get; }

        /// <summary>
        /// Replace takes a dice and the dice that replaces it, and ReleaseReplaced is keyed by that
        /// replacing dice, so the two calls work as a pair.
        /// </summary>
        void Replace(IDiceView dice, IDiceView by);
        IDiceView ReleaseReplaced(IDiceView replacedBy);

        /// <summary>
        /// ignoreMax defaults to true, so callers that leave it out skip nothing tied to MaxLocks
        /// only if they pass false; display has no default.
        /// </summary>
        void UseLocks(int amount, bool display, bool ignoreMax = true);
        int Locks { get; }
        int MaxLocks { get; }
        List<IDiceView> Dice { get; }

        LevelMeta Level { get; }
        bool FlushLoot();
        IGameCounter Counters { get; }

        void Collect(ITileOccupantView occupant);

        List<ITileOccupantView> Collected { get; }
        DateTime LevelStartTime { get; set; }
        GameRecorder.CriticalHitMode CriticalHit { get; set; }

        /// <summary>
        /// requireUnique defaults to false.
        /// </summary>
        IDiceView GetDiceFor(SkillChargeType chargeType, bool requireUnique = false);

        int RewardExperience { get; set; }
        int TurnDamage { get; set; }

        GameResources Loot { get; }

        /// <summary>
        /// Multiplies the damage of the dice this turn.
        /// </summary>
        float StrengthModifier { get; set; }
    }
}
