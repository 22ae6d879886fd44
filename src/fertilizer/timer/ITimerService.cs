using fertilizer.util;
using UnityEngine;
using fertilizer.io;

namespace fertilizer.timer {
  /// <summary>
  /// Scaled follows the time scale; Normal ignores it.
  /// </summary>
  public enum TimerUpdateMode { Scaled, Normal };

	public interface ITimerService {

		/// <summary>
		/// Adds the specified action timer
		/// </summary>
		/// <param name="timer">Timer.</param>
		void Add (ActionTimer timer, TimerUpdateMode updateMode);
		/// <summary>
		/// Overloads for timers whose actions take one to three arguments.
		/// </summary>
		void Add<A> (ActionTimer<A> timer, TimerUpdateMode updateMode);
		void Add<A, B> (ActionTimer<A, B> timer, TimerUpdateMode updateMode);
		void Add<A, B, C> (ActionTimer<A, B, C> timer, TimerUpdateMode updateMode);

		/// <summary>
		/// Adds the specified timer.
		/// </summary>
		/// <param name="timer">Timer.</param>
		void Add (IntervalTimer timer, TimerUpdateMode updateMode);

		/// <summary>
		/// Stops a timer whatever its kind.
		/// </summary>
		void Stop (fertilizer.timer.Timer timer);
	}
}
