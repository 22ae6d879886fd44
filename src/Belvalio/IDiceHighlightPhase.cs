/*
 * A phase with highlight delays, a double sword icon with face and dice effects, a critical hit
 * phase delay and a highlight sound.
 */
using UnityEngine;

namespace Belvalio
{
	public interface IDiceHighlightPhase : IPhase
	{
		float HighlightDelay { get; }
		float DoubleSwordHighlightDelay { get; }
		Sprite DoubleSwordIcon { get; }
		IEffect DoubleSwordFaceEffect { get; }
		IEffect DoubleSwordDiceEffect { get; }
		float CriticalHitPhaseDelay { get; }
		AudioClip HighlightSound { get; }
	}
}
