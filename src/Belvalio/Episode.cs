/*
 * Builds one episode from a JSON entry: its name, energy cost, level strength, saga-list flag and
 * levels. The three sprite paths are derived from the name, but nothing loads until LoadResources,
 * and Unload releases them again. The override, replace and reward collections start empty.
 * EpisodeList sets EpisodeNum, counting from 1.
 */
using System.Collections.Generic;
using System.Linq;
using fertilizer.io;
using LitJson;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// One episode of the game's data (Resources/Settings/Episodes): its levels, its energy cost
	/// and its art.
	/// </summary>
	public class Episode : IEpisode
	{
		private readonly SpriteHandle background = new SpriteHandle();
		private readonly SpriteHandle backgroundBlurred = new SpriteHandle();
		private readonly SpriteHandle diceBackground = new SpriteHandle();

		public Episode(JsonData data)
		{
			Name = (string)data["name"];
			EnergyCost = (int)data["energyCost"];
			LevelStrength = (int)data["levelStrength"];
			IncludeIntoEpisodeList = (bool)data["includeIntoEpisodeList"];
			var levels = data["levels"];
			// Each level entry needs all four keys; forceMultiplier is read as a double, so
			// LitJson rejects a whole-number literal such as 1 and needs 1.0.
			Levels = Enumerable.Range(0, levels.Count).Select(i => new LevelMeta
			{
				GlobalIndex = (int)levels[i]["globalIndex"],
				BossLevel = (bool)levels[i]["bossLevel"],
				SkipTimeMachine = (bool)levels[i]["skipTimeMachine"],
				ForceMultiplier = (float)(double)levels[i]["forceMultiplier"]
			}).ToList();
			// For example, an episode named Forest gets "Episodes/Forest/Background"; only the
			// paths are set here.
			background.Path = "Episodes/" + Name + "/Background";
			backgroundBlurred.Path = "Episodes/" + Name + "/BackgroundBlurred";
			diceBackground.Path = "Episodes/" + Name + "/DiceBackground";
			OccupantOverrides = new List<OccupantOverride>();
			ReplaceGroups = new List<OccupantReplaceGroup>();
			ChestReplace = new List<ItemTransformation>();
			GoldenChestReplace = new List<ItemTransformation>();
			RewardModifiers = new RewardModifiers();
		}

		public string Name { get; private set; }
		public string SortingName { get { return Name; } }
		public int EnergyCost { get; private set; }
		public bool IncludeIntoEpisodeList { get; private set; }
		public List<LevelMeta> Levels { get; private set; }
		public GameObject PagePrefab { get { return null; } }
		public bool FirstTimeFlow { get { return false; } }
		public int EpisodeNum { get; set; }
		public int LevelStrength { get; private set; }
		public List<OccupantOverride> OccupantOverrides { get; private set; }
		public List<OccupantReplaceGroup> ReplaceGroups { get; private set; }
		public List<ItemTransformation> ChestReplace { get; private set; }
		public List<ItemTransformation> GoldenChestReplace { get; private set; }
		public SpriteHandle Background { get { return background; } }
		public SpriteHandle BackgroundBlurred { get { return backgroundBlurred; } }
		public SpriteHandle DiceBackground { get { return diceBackground; } }
		public RewardModifiers RewardModifiers { get; private set; }

		public bool Contains(LevelMeta level)
		{
			// Uses LevelMeta's own equality, whereas EpisodeList.EpisodeOf matches levels by
			// GlobalIndex.
			return Levels.Contains(level);
		}

		public void LoadResources(IResourceManager resourceManager)
		{
			// Loads the three handles whose paths the constructor set.
			resourceManager.Load(background);
			resourceManager.Load(backgroundBlurred);
			resourceManager.Load(diceBackground);
		}

		public void Unload()
		{
			background.Unload();
			backgroundBlurred.Unload();
			diceBackground.Unload();
		}
	}
}
