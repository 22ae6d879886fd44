/*
 * Text color with optional shadow and outline effects described by ITextEffect.
 */
using UnityEngine;

namespace fertilizer.unity {
	public interface ITextColor {
		Color Color { get; }
		ITextEffect Shadow { get; }
		ITextEffect Outline { get; }
	}
}
