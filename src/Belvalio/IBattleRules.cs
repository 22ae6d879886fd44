/*
 * Combat rules: attacker lists, player stats, per-monster damage, range, shielding and threat
 * level, and selection of a target by column.
 */
using System.Collections.Generic;

namespace Belvalio
{
	public interface IBattleRules
	{
		List<IMonsterView> Attackers { get; }
		/// <summary>
		/// A parameterized form of Attackers. The two flags set whether skills are ignored and
		/// whether stunned monsters are included.
		/// </summary>
		List<IMonsterView> GetAttackers(bool ignoreSkill, bool includeStunned);
		int Attack { get; }
		int Defence { get; }
		float CriticalHitChance { get; }
		int StartHealth { get; }
		
		int MonsterAttackStrength(IMonsterView monster);
		float ForceMultiplier { get; }
        /// <summary>
        /// The multiplier is optional and defaults to 1.0f.
        /// </summary>
        int Damage(IMonsterView monster, float multiplier = 1.0f);
		int AttackRange(IMonsterView monster);
		bool IsShielded(IMonsterView monster);
		int DiamondsToDamage(float numDiamonds);
		int GetThreatLevel(IMonsterView monster);

		List<IMonsterView> EligibleTargets { get; }
        /// <summary>
        /// Both filters are optional: by default there is no ignore list and the minimum threat
        /// level is 0.
        /// </summary>
        IMonsterView FindTarget(int currentTargetColumn, List<IMonsterView> ignoreAsTargets = null, int minThreatLevel = 0);
	}
}
