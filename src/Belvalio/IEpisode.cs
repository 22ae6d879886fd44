/*
 * Episode definition: energy cost, names, an ordered list of LevelMeta, a page prefab, background
 * sprite handles, occupant overrides and replace groups, chest replacements and reward modifiers.
 * LoadResources takes an IResourceManager and Unload takes nothing. EpisodeNum is the only
 * settable member; every other member is read-only.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using fertilizer;
using fertilizer.io;

namespace Belvalio
{
    public interface IEpisode
    {
        int EnergyCost { get; }

        string Name { get; }

        string SortingName { get; }

        bool IncludeIntoEpisodeList { get; }

        /// <summary>
        /// Levels is a List, so the levels keep an order that Contains and IEpisodeList index
        /// queries can rely on.
        /// </summary>
        List<LevelMeta> Levels { get; }

        GameObject PagePrefab { get; }

        bool FirstTimeFlow { get; }

        bool Contains(LevelMeta level);

        int EpisodeNum { get; set; }

        int LevelStrength { get; }

        List<OccupantOverride> OccupantOverrides { get; }

        List<OccupantReplaceGroup> ReplaceGroups { get; }

        List<ItemTransformation> ChestReplace { get; }

        List<ItemTransformation> GoldenChestReplace { get; }

        SpriteHandle Background { get; }

        SpriteHandle BackgroundBlurred { get; }

        SpriteHandle DiceBackground { get; }

        RewardModifiers RewardModifiers { get; } 

        void Unload();

        void LoadResources(IResourceManager resourceManager);
    }
}
