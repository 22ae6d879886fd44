/*
 * Reads a die's level table and evolution table from its JSON and answers questions about them.
 * Levels flagged as evolution steps mark where a die evolves, and the evolution queries count or
 * search those steps against a level number. Shard costs come from the separate evolutions table,
 * matched by its own level field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// A die's levels and evolution steps, from the game's data (Resources/Settings/Dice).
	/// </summary>
	[Serializable]
	public class DiceProgression : IDiceProgression
	{
		[SerializeField] private List<DiceLevel> levels;
		[SerializeField] private List<DiceEvolution> evolutions;

		public DiceProgression(JsonData data)
		{
			// Both lists keep the JSON array's order, which matters because BattleRules reads
			// Levels by position, at Level - 1.
			levels = Enumerable.Range(0, data["levels"].Count).Select(i => new DiceLevel(data["levels"][i])).ToList();
			evolutions = Enumerable.Range(0, data["evolutions"].Count).Select(i => new DiceEvolution(data["evolutions"][i])).ToList();
		}

		/// <summary>
		/// Each read builds a new list, so adding or removing entries in it does not change the
		/// stored levels.
		/// </summary>
		public List<IDiceLevel> Levels { get { return levels.Cast<IDiceLevel>().ToList(); } }

		public List<IDiceEvolution> Evolutions { get { return evolutions.Cast<IDiceEvolution>().ToList(); } }

		public int GetShardsRequired(int currentEvolutionLevel)
		{
			// With current evolution 2 the cost is that of the evolution whose level is 3; when no
			// evolution has that level, 0 is returned.
			var next = evolutions.Find(e => e.Level == currentEvolutionLevel + 1);
			return next == null ? 0 : next.ShardCost;
		}

		public List<IDiceLevel> EvolveLevels { get { return Levels.FindAll(l => l.EvolutionStep); } }

		public List<IDiceLevel> GetEvolvedLevels(int level)
		{
			return EvolveLevels.FindAll(l => l.Level <= level);
		}

		public int GetSkillLevel(int level)
		{
			// With evolution steps at levels 1, 5 and 10, level 7 gives 2.
			return GetEvolvedLevels(level).Count;
		}

		public int GetCurrentEvolutionLevel(int level)
		{
			// For the same steps, level 7 gives 5; a level below every step throws, since Last
			// needs at least one element.
			return GetEvolvedLevels(level).Last().Level;
		}

		public int GetNextEvolutionLevel(int level)
		{
			// For the same steps, level 7 gives 10; at level 10 or above no step is greater and
			// First throws.
			return EvolveLevels.First(l => l.Level > level).Level;
		}
	}

	[Serializable]
	public class DiceLevel : IDiceLevel
	{
		[SerializeField] private int level;
		[SerializeField] private int defence;
		[SerializeField] private int attack;
		[SerializeField] private int health;
		[SerializeField] private int goldCost;
		[SerializeField] private int maxDiamondCost;
		[SerializeField] private int basicCost;
		[SerializeField] private int rareCost;
		[SerializeField] private bool evolutionStep;

		public DiceLevel(JsonData data)
		{
			basicCost = (int)data["basicCost"];
			rareCost = (int)data["rareCost"];
			evolutionStep = (bool)data["evolutionStep"];
			level = (int)data["level"];
			defence = (int)data["defence"];
			attack = (int)data["attack"];
			health = (int)data["health"];
			goldCost = (int)data["goldCost"];
			maxDiamondCost = (int)data["maxDiamondCost"];
		}

		public int Level { get { return level; } }
		public int Defence { get { return defence; } }
		public int Attack { get { return attack; } }
		public int Health { get { return health; } }
		public int GoldCost { get { return goldCost; } }
		public int MaxDiamondCost { get { return maxDiamondCost; } }
		/// <summary>
		/// Gold is counted here and is also given through GoldCost and GoldResourceCost, which both
		/// return the same value.
		/// </summary>
		public GameResources ResourceCost { get { return new GameResources(basicCost, rareCost, goldCost, 0); } }
		public int GoldResourceCost { get { return goldCost; } }
		public int BasicResourceCost { get { return basicCost; } }
		public int RareResourceCost { get { return rareCost; } }
		public bool EvolutionStep { get { return evolutionStep; } }
	}

	[Serializable]
	public class DiceEvolution : IDiceEvolution
	{
		[SerializeField] private int level;
		[SerializeField] private float attackMultiplier;
		[SerializeField] private float defenceMultiplier;
		[SerializeField] private float healthMultiplier;
		[SerializeField] private int shardCost;

		public DiceEvolution(JsonData data)
		{
			level = (int)data["level"];
			// LitJson's double cast only accepts numbers parsed as doubles, so multipliers must be
			// written with a decimal point, as 1.0 rather than 1; the value is then narrowed to
			// float.
			attackMultiplier = (float)(double)data["attackMultiplier"];
			defenceMultiplier = (float)(double)data["defenceMultiplier"];
			healthMultiplier = (float)(double)data["healthMultiplier"];
			shardCost = (int)data["shardCost"];
		}

		public int Level { get { return level; } }
		public float AttackMultiplier { get { return attackMultiplier; } }
		public float DefenceMultiplier { get { return defenceMultiplier; } }
		public float HealthMultiplier { get { return healthMultiplier; } }
		public int ShardCost { get { return shardCost; } }
	}
}
