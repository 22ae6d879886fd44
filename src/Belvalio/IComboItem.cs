using fertilizer;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// One step in a sequence of effects played in order.
	/// </summary>
	public interface IComboItem
	{
		IEffect Effect { get; }

		float Speed { get; }

		/// <summary>
		/// When true, the step starts together with the one before it rather than after it.
		/// </summary>
		bool StartWithPrevious { get; }

		float Delay { get; }

		/// <summary>
		/// Duration depends on the speed passed in, so callers ask for it at playback speed.
		/// </summary>
		float GetDuration (float speed);

		string EffectName { get; }

		GameObject Target { get; }

		/// <summary>
		/// When true, the step needs its target to be active.
		/// </summary>
		bool TargetMustBeActive { get; }

		/// <summary>
		/// If false, after one graphics iteration, this effect is disposed.
		/// </summary>
		/// <value><c>true</c> if transient; otherwise, <c>false</c>.</value>
		bool Transient { get; }

		/// <summary>
		/// How many times the step repeats.
		/// </summary>
		int Repeat { get; }
	}
}
