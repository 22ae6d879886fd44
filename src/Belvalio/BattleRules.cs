/*
 * Derives the player's battle totals from the dice that GameRecorder holds. Each die is mapped to
 * the entry of its progression for its current level, and attack, defence and starting health are
 * sums over those entries. Nothing is cached, so every read walks the recorded dice again and
 * reflects their levels at that moment. GameRecorder must be injected before any of these is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Belvalio
{
	/// <summary>
	/// The numbers of a level's battle that come from the player's dice at their levels: the
	/// player's attack, defence and starting health; the battle's own rules are not here.
	/// </summary>
	public class BattleRules : IBattleRules
	{
		[Inject] public IGameRecorder GameRecorder { get; set; }

		/// <summary>
		/// A die's Level counts from 1 while Levels is indexed from 0, so Level 3 reads Levels[2];
		/// a Level of 0, or one above the list's size, throws an index error.
		/// </summary>
		private IEnumerable<IDiceLevel> levels
		{
			get { return GameRecorder.Dice.Select(dice => dice.Progression.Levels[dice.Level - 1]); }
		}

		/// <summary>
		/// Dice at attack 4 and 6 give 10; with no recorded dice the sum is 0, and the same holds
		/// for Defence and StartHealth.
		/// </summary>
		public int Attack { get { return levels.Sum(level => level.Attack); } }
		public int Defence { get { return levels.Sum(level => level.Defence); } }
		public int StartHealth { get { return levels.Sum(level => level.Health); } }
		public float ForceMultiplier { get { return GameRecorder.Level.ForceMultiplier; } }
		public float CriticalHitChance { get { return 0; } }

		public List<IMonsterView> Attackers { get { throw new NotImplementedException(); } }
		public List<IMonsterView> EligibleTargets { get { throw new NotImplementedException(); } }

		public List<IMonsterView> GetAttackers(bool ignoreSkill, bool includeStunned)
		{
			throw new NotImplementedException();
		}

		public int MonsterAttackStrength(IMonsterView monster)
		{
			throw new NotImplementedException();
		}

		public int Damage(IMonsterView monster, float multiplier = 1.0f)
		{
			throw new NotImplementedException();
		}

		public int AttackRange(IMonsterView monster)
		{
			throw new NotImplementedException();
		}

		public bool IsShielded(IMonsterView monster)
		{
			throw new NotImplementedException();
		}

		public int DiamondsToDamage(float numDiamonds)
		{
			throw new NotImplementedException();
		}

		public int GetThreatLevel(IMonsterView monster)
		{
			throw new NotImplementedException();
		}

		public IMonsterView FindTarget(int currentTargetColumn, List<IMonsterView> ignoreAsTargets = null, int minThreatLevel = 0)
		{
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// The in-game tuning, at its defaults.
	/// </summary>
	public class InGameSettings : IInGameSettings
	{
		public float MonsterHeartIncreaseRate { get; private set; }
		public int NormalOccupantCount { get; private set; }
		public ICriticalHits CriticalHits { get; private set; }
		public List<UnityEngine.ParticleSystem> StunParticlesPrefabs { get; private set; }
		public UnityEngine.Color DefaultTargetingColor { get; private set; }
	}
}
