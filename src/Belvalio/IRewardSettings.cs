/*
 * Reward tuning data: a TimeSpan interval and always-show flag for the fortune teller, an energy
 * probability and amount, and an array of resource rewards. It also holds a bonus chest offer
 * probability and separate multipliers for bonus chests, treasure, loot, fortune teller and time
 * machine.
 */
using System;

namespace Belvalio
{
    public interface IRewardSettings
    {
        TimeSpan FortuneTellerInterval { get; }
        bool AlwaysShowFortuneTeller { get; }

        float MaxEnergyProbability { get; }
        int EnergyAmount { get; }

        RewardSettings.Resource[] ResourceRewards { get; }

        float OfferBonusChestProbability { get; }
        float BonusChestMultiplier { get; }
        float TreasureMultiplier { get; }
        float LootMultiplier { get; }
        float FortuneTellerMultiplier { get; }
        float TimeMachineMultiplier { get; }
    }
}
