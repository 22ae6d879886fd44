/*
 * A phase that exposes combo modifiers per face type, combo text, a sound for each combo count,
 * and re-highlight delays.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IComboPhase : IPhase
	{
		AnimatedText Text { get; }

		/// <summary>
		/// Looks up the modifier for any face type. The named properties cover five face types plus
		/// Attacks.
		/// </summary>
		ComboMod ModOfType(FaceType type);
		ComboMod Attacks { get; }
		ComboMod Sword { get; }
		ComboMod Shield { get; }
		ComboMod Star { get; }
		ComboMod Spiral { get; }
		ComboMod Lightning { get; }

		bool SwordComboAttacks { get; }
		AudioClip GetSound(int combo);
		
		float ReHighlightDelay { get; }
		float ReHighlightEndDelay { get; }
	}
}
