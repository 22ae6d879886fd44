using System;
using UnityEngine.Events;

namespace fertilizer.network {
  /// <summary>
  /// Clock aligned with the server, relative to the last synch.
  /// </summary>
  public interface IServerTime {

    /// <summary>
    /// Returns milliseconds since epoch that server
    /// would get now
    /// </summary>
    /// <value>The milliseconds.</value>
    long CurrentMillis {get;}

    /// <summary>
    /// Returns seconds since epoch that server
    /// would get now
    /// </summary>
    /// <value>The seconds.</value>
    long CurrentSeconds {get;}

		/// <summary>
		/// Gets the current date time.
		/// </summary>
		/// <value>The date time.</value>
		DateTime CurrentTime { get; }

    /// <summary>
    /// Date time that was synchronized with server
    /// </summary>
    DateTime SynchTime { get; set; }

    /// <summary>
    /// Gets the seconds since the beginning of the game
    /// </summary>
    /// <value>The realtime since startup.</value>
    float RealtimeSinceStartup { get; }

    /// <summary>
    /// Fired after the time has been synchronized with the server.
    /// </summary>
    UnityEvent Synchronized { get; }
  }
}
