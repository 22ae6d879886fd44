using System.Collections;

namespace fertilizer.context {
	/// <summary>
	/// Runs coroutines for objects that are no MonoBehaviour.
	/// </summary>
	public interface ICoroutineStarter {

		/// <summary>
		/// Starts the routine; the handle stops it.
		/// </summary>
		object Start(IEnumerator routine);

		void Stop(object handle);
	}
}
