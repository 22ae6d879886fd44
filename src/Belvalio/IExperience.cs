/*
 * Player experience. AddExperience returns an ExperienceLevelUpInfo, and AddLevels can reset the
 * current XP. The remaining queries convert between levels and XP totals or remainders, and check
 * whether a dice slot is open at a given level.
 */
using fertilizer.io;
using LitJson;
using System.Collections.Generic;
using fertilizer.json;
using fertilizer;

namespace Belvalio
{
    public interface IExperience
    {
        ExperienceLevelUpInfo AddExperience(int amount);

        void AddLevels(int amount, bool resetXp);

        int CurrentLevel { get; }

        int CurrentExperience { get; }

        int RequiredToNextLevel { get; }

        int EnergyToXpRatio { get; }
        
        bool IsMaxLevelReached { get; }

		List<int> DiceSlotLevels { get; }

		bool IsDiceSlotOpenForLevel(int level, int diceSlot);

        int TotalExperience { get; }

        int GetTotalXpRequiredForLevel(int level);

		int GetXpRequiredForLevel(int level);

		int GetLevelForTotalXp(int xp);

		bool IsMaxLevelForTotalXp(int xp);

		/// <summary>
		/// Takes a total XP amount as input, like GetLevelForTotalXp and IsMaxLevelForTotalXp,
		/// rather than reading the current state.
		/// </summary>
		int GetXpRemainder(int totalXp);
    }
}
