/*
 * Holds timer jobs, adds or stops timers by update mode, and advances them with scaled and normal
 * time on each Tick.
 */
using System.Collections;
using System.Collections.Generic;
using fertilizer.util;
using UnityEngine;

namespace fertilizer.timer {
	public interface ITimerRunner {
		IList<TimerJob> Jobs { get; }
		void Add (Timer timer, TimerUpdateMode updateMode);
		void Stop (Timer timer);
		void Tick (float scaledTime, float normalTime);
		void Clear ();
	}
}
