/*
 * Gacha configuration: a price, weighted dice and shard tables, bonus settings, a first dice and
 * lookup of a dice by name. GetActiveBonus takes a player level and returns IGachaBonus entries
 * flattened out of the settings groups.
 */
using System.Collections.Generic;
using fertilizer.io;
using LitJson;

namespace Belvalio
{
    public interface IGachaSettings
    {
        int Price { get; }

        List<IGachaDiceSetting> Dice { get; }

        List<IGachaShardSetting> Shards { get; }

        List<IGachaBonusSettings> Bonus { get; }

        List<IGachaBonus> GetActiveBonus(int playerLevel);

        IDiceHandle FirstDice { get; }

        IGachaDiceSetting Find(string diceName);
    }
}
