/*
 * Supplies dice handles, both the full list and the named common, loot, gacha and tutorial ones,
 * the elements, and a crafting cost for an evolution level.
 */
using System.Collections.Generic;
using fertilizer.livefeature;

namespace Belvalio
{

	public interface IDiceFeature
	{
		List<DiceHandle> DiceHandles { get; }

		DiceHandle CommonDiceHandle { get; }

		DiceHandle LootDiceHandle { get; }

		DiceHandle GachaDiceHandle { get; }

		DiceHandle TutorialDiceHandle { get; }

		IElements Elements { get; }

		int GetCraftingCost (int evo);
	}
}
