/*
 * Holds the play state of the current level. Lock counts are read live from the injected locks
 * view, and the level comes from the meta recorder's selection. MaxLocks is taken once, after
 * injection, from the locks view's count at that moment, and UseLocks can cap later changes
 * against it. Dice swapped out during play are remembered by their replacement until they are
 * released.
 */
using System;
using System.Collections.Generic;

namespace Belvalio
{
	/// <summary>
	/// The state of the level being played: its level, the dice, the locks left on the locks
	/// view, the target and what was collected.
	/// </summary>
	public class GameRecorder : IGameRecorder
	{
		public enum CriticalHitMode
		{
		}

		private readonly Dictionary<IDiceView, IDiceView> replaced = new Dictionary<IDiceView, IDiceView>();
		private readonly List<IDiceView> dice = new List<IDiceView>();
		private readonly List<ITileOccupantView> collected = new List<ITileOccupantView>();

		[Inject] public IMetaRecorder MetaRecorder { get; set; }
		[Inject] public ILocksView LocksView { get; set; }

		public GameRecorder()
		{
			StrengthModifier = 1;
			Loot = new GameResources();
		}

		/// <summary>
		/// Runs after property injection, because LocksView is still null in the constructor.
		/// </summary>
		[PostConstruct]
		public void PostConstruct()
		{
			MaxLocks = LocksView.Locks;
		}

		public IMonsterView Target { get; private set; }
		public bool PlayerTargeted { get; private set; }
		public int MaxLocks { get; private set; }
		public int Locks { get { return LocksView.Locks; } }
		public List<IDiceView> Dice { get { return dice; } }
		public LevelMeta Level { get { return MetaRecorder.SelectedLevel.LevelMeta; } }
		public List<ITileOccupantView> Collected { get { return collected; } }
		public DateTime LevelStartTime { get; set; }
		public CriticalHitMode CriticalHit { get; set; }
		public int RewardExperience { get; set; }
		public int TurnDamage { get; set; }
		public GameResources Loot { get; private set; }
		public float StrengthModifier { get; set; }

		public IGameCounter Counters
		{
			get { throw new NotImplementedException(); }
		}

		public void SetTarget(IMonsterView monster, bool playerTargeted)
		{
			Target = monster;
			PlayerTargeted = playerTargeted;
		}

		public void Replace(IDiceView dice, IDiceView by)
		{
			// Keyed by the replacement, so a second replace with the same die overwrites the
			// earlier original.
			replaced[by] = dice;
		}

		public IDiceView ReleaseReplaced(IDiceView replacedBy)
		{
			IDiceView dice;
			// An unknown key leaves dice null, so the call returns null and removes nothing.
			replaced.TryGetValue(replacedBy, out dice);
			replaced.Remove(replacedBy);
			return dice;
		}

		public void UseLocks(int amount, bool display, bool ignoreMax = true)
		{
			// With ignoreMax, amount is subtracted as it is; otherwise the result is capped at
			// MaxLocks. For example, Locks 3, MaxLocks 5 and amount -4 give Math.Min(7, 5) - 3 =
			// 2.
			var diff = ignoreMax ? -amount : Math.Min(Locks - amount, MaxLocks) - Locks;
			LocksView.ModifyLocks(diff, display);
		}

		public bool FlushLoot()
		{
			throw new NotImplementedException();
		}

		public void Collect(ITileOccupantView occupant)
		{
			collected.Add(occupant);
		}

		public IDiceView GetDiceFor(SkillChargeType chargeType, bool requireUnique = false)
		{
			throw new NotImplementedException();
		}
	}
}
