/*
 * Gives the current time from the local UTC clock, as a DateTime and as milliseconds or seconds
 * since the Unix epoch.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace fertilizer.network {
	/// <summary>
	/// The time, from this machine's clock.
	/// </summary>
	public class ServerTime : IServerTime {

		private readonly UnityEvent synchronized = new UnityEvent();

		public long CurrentMillis {
			get { return (long)(CurrentTime - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds; }
		}

		public long CurrentSeconds {
			// Integer division truncates, so 1999 ms gives 1 s.
			get { return CurrentMillis / 1000; }
		}

		public DateTime CurrentTime {
			get { return DateTime.UtcNow; }
		}

		public DateTime SynchTime { get; set; }

		public float RealtimeSinceStartup {
			get { return Time.realtimeSinceStartup; }
		}

		public UnityEvent Synchronized {
			get { return synchronized; }
		}
	}
}
