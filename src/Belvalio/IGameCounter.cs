/*
 * Per-game statistics. Recording calls count locks by FaceType, skill uses by dice type string,
 * targeting uses and idle timestamps. Matching getters return those tallies, and ReportLevelEnd
 * takes the level and a win flag.
 */
using System.Collections.Generic;
using fertilizer;
using LitJson;

namespace Belvalio
{
    public interface IGameCounter
    {
        void DiceLocked(FaceType face);
        void DiceSkillUsed(string diceType);
        void TargetingUsed();
        /// <summary>
        /// Takes the current time as a float; GetIdleTimes returns the recorded floats as a list.
        /// </summary>
        void IdleTime(float now);
        IList<float> GetIdleTimes();
        Dictionary<FaceType, int> GetDiceLockedCount();
        Dictionary<string, int> GetDiceSkillUsedCount();
        int GetTargetingUsed();

        int EnemiesWhenHealingPotionWasUsed { get; set; }

        void ReportLevelEnd(LevelMeta level, bool win);
    }
}
