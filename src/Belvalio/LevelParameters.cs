/*
 * Carries a level's setup as types and values: which ender, balancer, start command and dice
 * builder to use, the challenge, the art, the reward multipliers and the time scale. The
 * constructor fixes the ender, balancer, challenge and multipliers. Subclasses may set the
 * protected members and override the virtual hooks, which here allow every loot and add nothing.
 */
using System;
using System.Collections.Generic;
using fertilizer.analytics;
using fertilizer.context;
using fertilizer.io;

namespace Belvalio
{
	/// <summary>
	/// A level's setup: the ender and balancer types that the level scene binds, its challenge
	/// and its reward multipliers; the rest keep their defaults.
	/// </summary>
	public class LevelParameters : ILevelParameters
	{
		public LevelParameters(Type levelEnderType, Type levelBalancerType, ILevelChallenge challenge, float levelTypeRewardMultiplier, bool useSelectedLevelMultiplier)
		{
			LevelEnderType = levelEnderType;
			LevelBalancerType = levelBalancerType;
			Challenge = challenge;
			LevelTypeRewardMultiplier = levelTypeRewardMultiplier;
			UseSelectedLevelMultiplier = useSelectedLevelMultiplier;
			// The dice and occupant override lists start empty, not null, so callers can read or
			// add to them at once. DicePositioner, LevelStrength, the other types, the sprites and
			// the reward modifiers stay null until set.
			TimeScale = 1;
			Dice = new List<Dice>();
			OccupantOverrides = new List<OccupantOverride>();
		}

		public IDicePositioner DicePositioner { get; set; }
		public ILevelStrength LevelStrength { get; set; }
		public Type LevelEnderType { get; private set; }
		public Type LevelBalancerType { get; private set; }
		public Type DiceRollerType { get; protected set; }
		public Type LooterType { get; protected set; }
		public ILevelChallenge Challenge { get; private set; }
		public string Title { get; protected set; }
		public SpriteHandle Background { get; protected set; }
		public SpriteHandle BlurredBackground { get; protected set; }
		public SpriteHandle DiceBackground { get; protected set; }
		public float LevelTypeRewardMultiplier { get; private set; }
		public RewardModifiers EpisodeRewardModifier { get; protected set; }
		public RewardModifiers LevelRewardModifier { get; protected set; }
		public bool UseSelectedLevelMultiplier { get; private set; }
		public float TimeScale { get; protected set; }
		public Type LevelAnalyticsType { get; protected set; }
		public List<Dice> Dice { get; set; }
		public List<OccupantOverride> OccupantOverrides { get; private set; }

		/// <summary>
		/// The default start command only clears the meta recorder's entering-level flag; a
		/// subclass can return another command type.
		/// </summary>
		public virtual Type StartCommandType
		{
			get { return typeof(LevelSceneStartCommand); }
		}

		public virtual Type DiceBuilderType
		{
			get { return typeof(DiceBuilder); }
		}

		/// <summary>
		/// Adds no bindings of its own.
		/// </summary>
		public virtual void InjectExtra(SceneContext binder, DialogBinder dialogBinder)
		{
		}

		public virtual bool AllowLoot(ILoot loot)
		{
			return true;
		}

		/// <summary>
		/// Called when the level starts; sends nothing of its own.
		/// </summary>
		public virtual void LevelStart(IAnalytics analytics, LevelMeta level, IEpisodeList episodes, Player player)
		{
		}
	}
}
