/*
 * Live feature that hands out level data by index through GetLevel. Two integer helpers answer the
 * level needed for a dice slot and a level's experience threshold, next to the level count and
 * energy-to-XP ratio.
 */
using fertilizer.livefeature;

namespace Belvalio
{
    public interface IPlayerLevelsFeature : ILiveFeature
    {
        int EnergyToXpRatio { get; }

        int LevelCount { get; }

        IPlayerLevel GetLevel(int level);

        int GetMinimumLevelForDiceSlot(int diceSlot);

        int GetRequiredExperience(int level);

    }
}
