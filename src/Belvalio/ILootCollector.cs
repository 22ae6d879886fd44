/*
 * Executor collecting LootCallbacks, optionally visualized from a start position. It exposes the
 * gathered resources and a Done flag.
 */
using fertilizer;
using UnityEngine;

namespace Belvalio
{
	public interface ILootCollector : IExecutor
	{
		void Visualize(LootCallback lootCallback, Vector3 startPos);

		void Collect(LootCallback loot, bool visualize = true);

		GameResources LootResources { get; }

        bool Done { get; }
	}
}
