using System;
using System.Collections.Generic;
using System.Linq;
using fertilizer.io;
using LitJson;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// A die's skill from the game's data (Resources/Settings/Dice): its name, charge and levels;
	/// the description is the language's text under the skill's description key, filled with the
	/// level's values.
	/// </summary>
	[Serializable]
	public class PlayerSkill : IPlayerSkill
	{
		[SerializeField] private string name;
		[SerializeField] private string description;
		[SerializeField] private int charge;
		[SerializeField] private List<PlayerSkillLevel> levels;

		public PlayerSkill(JsonData data)
		{
			name = (string)data["name"];
			description = (string)data["description"];
			charge = (int)data["charge"];
			levels = Enumerable.Range(0, data["levels"].Count).Select(i => new PlayerSkillLevel(data["levels"][i])).ToList();
		}

		public int Charge { get { return charge; } }
		public IEffect CastEffect { get { return null; } }
		public IEffect ActivateEffect { get { return null; } }
		public List<IPlayerSkillLevel> Levels { get { return levels.Cast<IPlayerSkillLevel>().ToList(); } }

		public string GetDescription(ILang lang, int level)
		{
			return string.Format(lang.Get(description), levels[level - 1].Values.Cast<object>().ToArray());
		}

		public string GetSkillName(ILang lang)
		{
			return lang.Get(name + "Skill");
		}

		public void LoadResources(IResourceManager resourceManager)
		{
		}
	}

	[Serializable]
	public class PlayerSkillLevel : IPlayerSkillLevel
	{
		[SerializeField] private int initialCharge;
		[SerializeField] private int reduceFullCharge;
		[SerializeField] private int[] values;

		public PlayerSkillLevel(JsonData data)
		{
			initialCharge = (int)data["initialCharge"];
			reduceFullCharge = (int)data["reduceFullCharge"];
			values = Enumerable.Range(0, data["values"].Count).Select(i => (int)data["values"][i]).ToArray();
		}

		public IEffect ActivateEffect { get { return null; } }
		public int InitialCharge { get { return initialCharge; } }
		public int ReduceFullCharge { get { return reduceFullCharge; } }

		/// <summary>
		/// What the skill's description tells at this level.
		/// </summary>
		public int[] Values { get { return values; } }
	}
}
