/*
 * One daily level slot: its energy cost, reward type, minimum and maximum reward, and gold and
 * force multipliers.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IDailyLevelSlot
	{
		int EnergyCost { get; }

		DailyLevelReward RewardType { get; }

		int MinReward { get; }

		int MaxReward { get; }

		float GoldMultiplier { get; }

		float ForceMultiplier { get; }
	}
}
