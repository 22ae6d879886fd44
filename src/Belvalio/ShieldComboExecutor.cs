/*
 * Shield combo effect. It heals a share of the health bar's maximum by dispatching negative
 * damage, and its message reports the same rounded amount.
 */
using System.Collections;
using UnityEngine;
using Belvalio.GameCombos;

namespace Belvalio
{
	public class ShieldComboExecutor : ComboExecutor
	{
		private readonly IHealthBar healthBar;
		private readonly DamageSignal damaged;

		public ShieldComboExecutor(AnimatedTextSignal animatedTextSignal, ILang lang, IHealthBar healthBar, DamageSignal damaged) : base(animatedTextSignal, lang)
		{
			this.healthBar = healthBar;
			this.damaged = damaged;
		}

		protected override string Message
		{
			get { return lang.ExtraHealth(Mathf.CeilToInt(healthBar.Max * combo.Mod)); }
		}

		protected override IEnumerator doExecute(IComboPhase comboPhase)
		{
			// Rounds up. For example, Max 50 and Mod 0.15 give 7.5, which becomes 8, dispatched as
			// -8 damage.
			int heal = Mathf.CeilToInt(healthBar.Max * combo.Mod);
			damaged.Dispatch(-heal, false);
			yield break;
		}
	}
}
