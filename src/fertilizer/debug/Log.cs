using UnityEngine;

namespace fertilizer.debug {
	/// <summary>
	/// The framework's log, written to the engine's console.
	/// </summary>
	public static class Log {

		public static void Warning(string message) {
			Debug.LogWarning(message);
		}

		public static void Error(string message) {
			Debug.LogError(message);
		}
	}
}
