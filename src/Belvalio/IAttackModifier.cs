/*
 * Exposes a settable attack multiplier, plus a shield flag, a range modifier and an on-hit effect.
 */
using UnityEngine;
using fertilizer;

namespace Belvalio
{
	public interface IAttackModifier {
		float AttackMultiplier {
			get;
			set;
		}

		bool Shielded {
			get;
		}

		int RangeModifier {
			get;
		}

		IEffect OnHitEffect {
			get;
		}
	}
}
