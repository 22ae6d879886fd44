using System;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// Turns an item into another one with a probability.
	/// </summary>
	[Serializable]
	public class ItemTransformation : IItemTransformation
	{
		[SerializeField] private float probability;
		[SerializeField] private TileOccupantSettingsHandle transformTo = new TileOccupantSettingsHandle();

		public float Probability { get { return probability; } }
		public TileOccupantSettingsHandle TransformTo { get { return transformTo; } }
	}

	/// <summary>
	/// Handle of the prefab that holds a tile occupant's settings.
	/// </summary>
	[Serializable]
	public class TileOccupantSettingsHandle : PrefabHandle
	{
	}

	/// <summary>
	/// Occupant settings that replace the defaults in an episode.
	/// </summary>
	[Serializable]
	public class OccupantOverride
	{
	}

	/// <summary>
	/// Occupants that stand in for one another.
	/// </summary>
	[Serializable]
	public class OccupantReplaceGroup
	{
	}

	/// <summary>
	/// Changes to the rewards of an episode, a level or a live event.
	/// </summary>
	[Serializable]
	public class RewardModifiers
	{
	}
}
