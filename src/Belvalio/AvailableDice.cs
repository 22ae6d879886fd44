using System;
using System.Collections.Generic;
using System.Linq;
using fertilizer.io;
using LitJson;

namespace Belvalio
{
	/// <summary>
	/// The dice of the game's data (Resources/Settings/Dice): the bag's dice in order, and the
	/// common, loot, gacha and tutorial dice that the data names.
	/// </summary>
	public class AvailableDice : IAvailableDice
	{
		private readonly JsonData dice;
		private readonly List<IDiceHandle> all;

		public AvailableDice(JsonData data)
		{
			dice = data["dice"];
			all = dice.Keys.Select(name => (IDiceHandle)new DiceHandle(name)).ToList();
			DiceHandles = Enumerable.Range(0, data["bag"].Count).Select(i => Find((string)data["bag"][i])).ToList();
			CommonDiceHandle = special(data, "common");
			LootDiceHandle = special(data, "loot");
			GachaDiceHandle = special(data, "gacha");
			TutorialDiceHandle = special(data, "tutorial");
		}

		private IDiceHandle special(JsonData data, string key)
		{
			return data.Keys.Contains(key) ? Find((string)data[key]) : null;
		}

		public List<IDiceHandle> DiceHandles { get; private set; }
		public IDiceHandle CommonDiceHandle { get; private set; }
		public IDiceHandle LootDiceHandle { get; private set; }
		public IDiceHandle GachaDiceHandle { get; private set; }
		public IDiceHandle TutorialDiceHandle { get; private set; }

		public IDiceView LootDice { get { return LootDiceHandle == null ? null : LootDiceHandle.Prototype; } }

		public IDiceHandle Find(string name)
		{
			return all.FirstOrDefault(handle => handle.DiceName == name);
		}

		/// <summary>
		/// The bag's dice of the same type as the named one, the named one included.
		/// </summary>
		public List<string> DiceNamesOfSameType(string name)
		{
			var type = Find(name).Prototype.Type;
			return DiceHandles.Where(handle => handle.Prototype.Type == type).Select(handle => handle.DiceName).ToList();
		}

		/// <summary>
		/// Loads every die's prefab, and hands each its data.
		/// </summary>
		public void Load(IResourceManager resourceManager)
		{
			foreach (var handle in all)
			{
				LoadDiceHandle(resourceManager, handle, false, false);
			}
		}

		public IDiceView LoadDiceHandle(IResourceManager resourceManager, IDiceHandle handle, bool loadSkillResources, bool loadProperties)
		{
			resourceManager.LoadPrefab(handle);
			var view = handle.Prototype as DiceView;
			if (view != null && view.Progression == null)
			{
				view.Read(dice[handle.DiceName]);
			}
			handle.Prototype.Load(resourceManager, loadSkillResources, loadProperties);
			return handle.Prototype;
		}

		public Dictionary<ElementType, List<IDiceHandle>> DiceByElement
		{
			get { return DiceHandles.GroupBy(handle => handle.Prototype.Element).ToDictionary(group => group.Key, group => group.ToList()); }
		}

		public bool HasLocked(List<Dice> dice)
		{
			throw new NotImplementedException();
		}
	}
}
