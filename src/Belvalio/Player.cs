using System;
using System.Collections.Generic;
using System.Linq;
using Pathfinding.Serialization.JsonFx;

namespace Belvalio
{
	/// <summary>
	/// The player's saved data: dice, resources, energy, progress, read messages and the
	/// endless run in progress with the best one.
	/// </summary>
	public class Player
	{
		public class ReadMessage
		{
			[JsonName("id")] public string Id { get; set; }
			[JsonName("period")] public int Period { get; set; }
			[JsonName("action")] public string Action { get; set; }
		}

		/// <summary>
		/// Raised when a die is added, removed or changed through the player.
		/// </summary>
		public event Action DiceChange;

		public Player()
		{
			Dice = new List<Dice>();
			Resources = new GameResources();
			Progression = new Progression();
			Messages = new List<ReadMessage>();
			EndlessLevel = new EndlessLevelProgress();
			EndlessLevelBest = new EndlessLevelProgress();
			MaxEnergy = 30;
			Energy = 30;
		}

		[JsonName("dice")] public List<Dice> Dice { get; set; }
		[JsonName("resources")] public GameResources Resources { get; set; }
		[JsonName("energy")] public int Energy { get; set; }
		[JsonName("maxEnergy")] public int MaxEnergy { get; set; }
		[JsonName("progression")] public Progression Progression { get; set; }
		[JsonName("messages")] public List<ReadMessage> Messages { get; set; }
		[JsonName("logins")] public int Logins { get; set; }
		[JsonName("gachaRolls")] public int GachaRolls { get; set; }
		[JsonName("firstPurchase")] public bool FirstPurchase { get; set; }
		[JsonName("diceHunts")] public int DiceHunts { get; set; }
		[JsonName("endlessLevel")] public EndlessLevelProgress EndlessLevel { get; set; }
		[JsonName("endlessLevelBest")] public EndlessLevelProgress EndlessLevelBest { get; set; }

		public List<Dice> Selected
		{
			get { return Dice.Where(d => d.Selected).ToList(); }
		}

		/// <summary>
		/// Whether a die of these names is selected.
		/// </summary>
		public bool IsAnySelected(List<string> names)
		{
			return Dice.Any(d => d.Selected && names.Contains(d.Name));
		}

		public Dice Find(string name)
		{
			return Dice.FirstOrDefault(d => d.Name == name);
		}

		public bool HasDice(string name)
		{
			return Find(name) != null;
		}

		/// <summary>
		/// Adds a die and tells the listeners that the dice changed.
		/// </summary>
		public void AddDice(Dice dice)
		{
			Dice.Add(dice);
			if (DiceChange != null)
			{
				DiceChange();
			}
		}

		/// <summary>
		/// Records what the player did with a live event's message in a period.
		/// </summary>
		public void Read(string id, int period, string action)
		{
			Messages.RemoveAll(m => m.Id == id && m.Period == period);
			Messages.Add(new ReadMessage { Id = id, Period = period, Action = action });
		}
	}
}
