using System;
using System.Linq;
using fertilizer.util;
using LitJson;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// Resources and energy won.
	/// </summary>
	public class Reward : IReward
	{
		public Reward(GameResources resources, int energy)
		{
			Resources = resources;
			Energy = energy;
		}

		public GameResources Resources { get; private set; }
		public int Energy { get; private set; }
	}

	public interface IRewardDialog : IDialog
	{
	}

	/// <summary>
	/// The rewards' tuning, from the game's data (Resources/Settings/Rewards).
	/// </summary>
	public class RewardSettings : IRewardSettings
	{
		/// <summary>
		/// A resource that a reward can be: its amounts from Min to Max, and its weight among the
		/// others.
		/// </summary>
		public class Resource
		{
			public ResourceType Type { get; set; }
			public int Min { get; set; }
			public int Max { get; set; }
			public float Weight { get; set; }
		}

		public RewardSettings(JsonData data)
		{
			MaxEnergyProbability = (float)(double)data["maxEnergyProbability"];
			EnergyAmount = (int)data["energyAmount"];
			var resources = data["resources"];
			ResourceRewards = Enumerable.Range(0, resources.Count).Select(i => new Resource
			{
				Type = (ResourceType)Enum.Parse(typeof(ResourceType), (string)resources[i]["type"]),
				Min = (int)resources[i]["min"],
				Max = (int)resources[i]["max"],
				Weight = (float)(double)resources[i]["weight"]
			}).ToArray();
		}

		public TimeSpan FortuneTellerInterval { get { return TimeSpan.Zero; } }
		public bool AlwaysShowFortuneTeller { get { return false; } }
		public float MaxEnergyProbability { get; private set; }
		public int EnergyAmount { get; private set; }
		public Resource[] ResourceRewards { get; private set; }
		public float OfferBonusChestProbability { get { return 0; } }
		public float BonusChestMultiplier { get { return 1; } }
		public float TreasureMultiplier { get { return 1; } }
		public float LootMultiplier { get { return 1; } }
		public float FortuneTellerMultiplier { get { return 1; } }
		public float TimeMachineMultiplier { get { return 1; } }
	}

	/// <summary>
	/// Draws a reward: energy with the settings' probability, else one resource picked by its
	/// weight, in an amount between its bounds.
	/// </summary>
	public class RewardRandomizer : IRewardRandomizer
	{
		[Inject] public IRewardSettings Settings { get; set; }
		[Inject] public IRandomizer Randomizer { get; set; }

		public Reward GetReward(RewardModifiers modifier)
		{
			if (Randomizer.Hit(Settings.MaxEnergyProbability))
			{
				return new Reward(new GameResources(), Settings.EnergyAmount);
			}
			var pick = Randomizer.Range(0f, Settings.ResourceRewards.Sum(r => r.Weight));
			var resource = Settings.ResourceRewards.First(r => (pick -= r.Weight) < 0 || r == Settings.ResourceRewards.Last());
			var amount = Randomizer.Range(resource.Min, resource.Max + 1);
			Func<ResourceType, int> of = type => resource.Type == type ? amount : 0;
			return new Reward(new GameResources(of(ResourceType.Basic), of(ResourceType.Rare), of(ResourceType.Gold), of(ResourceType.Diamond)), 0);
		}
	}
}
