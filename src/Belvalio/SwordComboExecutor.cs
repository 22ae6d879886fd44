/*
 * Sword combo effect. Depending on the combo phase, it either gives sword dice extra attacks or
 * sets the game's strength modifier. The message shown matches the branch taken.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Belvalio.GameCombos;

namespace Belvalio
{
	public class SwordComboExecutor : ComboExecutor
	{
		private readonly IGameRecorder gameRecorder;

		public SwordComboExecutor(AnimatedTextSignal animatedTextSignal, ILang lang, IGameRecorder gameRecorder) : base(animatedTextSignal, lang)
		{
			this.gameRecorder = gameRecorder;
		}

		protected override string Message
		{
			get { return comboPhase.SwordComboAttacks ? lang.ExtraAttacks(Mathf.CeilToInt(combo.Mod)) : lang.ExtraDamage(combo.Mod); }
		}

		protected override IEnumerator doExecute(IComboPhase comboPhase)
		{
			if (comboPhase.SwordComboAttacks)
			{
				// Rounds up. For example, Mod 1.2 gives 2 extra attacks, which go to the first two
				// sword dice in gameRecorder order, one each.
				int extraAttacks = Mathf.CeilToInt(combo.Mod);
				var swords = gameRecorder.Dice.Where(d => d.Is(FaceType.Sword)).ToList();
				for (var i = 0; i < extraAttacks; i++)
				{
					swords[i].Attacks++;
				}
			}
			else
			{
				// In this branch Mod is used directly as a multiplier and is not rounded.
				gameRecorder.StrengthModifier = combo.Mod;
			}

			yield break;
		}
	}
}
