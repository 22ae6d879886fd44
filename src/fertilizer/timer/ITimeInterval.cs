/*
 * Describes an interval by Start, End and EndTotal plus durations, and tests a given DateTime
 * against each boundary.
 */
using System;
using UnityEngine;

namespace fertilizer.timer {
  public interface ITimeInterval {
		
    TimeSpan TotalDuration { get; }
    TimeSpan Duration { get; }
    TimeSpan QuietTime { get; }

		DateTime End { get; }
		DateTime EndTotal { get; }
		DateTime Start { get; }

		bool IsActive (DateTime time);
		bool HasEnded (DateTime time);
		bool HasEndedTotal (DateTime time);
		bool HasStarted (DateTime time);
	}
}
