/*
 * Unity time values behind an interface; only TimeScale is writable.
 */
using UnityEngine;

namespace fertilizer.unity {
  public interface ITime {
	  float DeltaTime { get; }
	  float RealtimeSinceStartup { get; }
    float FixedTime { get; }
    float UnscaledDeltaTime { get; }
	  float TimeScale { get; set; }
	  float FixedDeltaTime { get; }
	}
}
