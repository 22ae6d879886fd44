using System;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
	// The battle's types that the level's interfaces name. The battle that plays a level is not
	// part of these scripts, so these are plain placeholders.

	public enum OccupantState
	{
	}

	public enum OccupantAnimation
	{
	}

	public enum Direction
	{
	}

	public enum SkillChargeType
	{
	}

	public enum PhaseTime
	{
	}

	/// <summary>
	/// How a combo of one face type changes the battle.
	/// </summary>
	public class ComboMod
	{
	}

	/// <summary>
	/// The settings of a grid occupant.
	/// </summary>
	public class TileOccupantSettings
	{
	}

	/// <summary>
	/// A grid occupant's view.
	/// </summary>
	public class TileOccupantView : MonoBehaviour
	{
	}

	/// <summary>
	/// A monster's skill, with what its information shows.
	/// </summary>
	public class MonsterSkill
	{
		public class InfoResult
		{
		}

		public class InfoParameters
		{
		}
	}

	[Serializable]
	public class OccupantInfoSettings
	{
	}

	/// <summary>
	/// A piece of a broken occupant.
	/// </summary>
	public class FractureChunk
	{
	}

	/// <summary>
	/// A listener of a changing value.
	/// </summary>
	public class ValueChanged
	{
	}

	public interface IOccupantFrameHandle
	{
	}

	[Serializable]
	public class EffectHandle : PrefabHandle
	{
	}

	[Serializable]
	public class OccupantEffectsHandle : PrefabHandle
	{
	}

	[Serializable]
	public class MonsterSkillHandle : PrefabHandle
	{
	}

	[Serializable]
	public class RecipeHandle : PrefabHandle
	{
	}
}
