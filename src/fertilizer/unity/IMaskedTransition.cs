using strange.extensions.promise.api;

namespace fertilizer.unity {
	/// <summary>
	/// Transition between two scenes
	/// </summary>
	public interface IMaskedTransition {

		/// <summary>
		/// The promise resolves once the close transition has finished.
		/// </summary>
		IPromise Close ();

		/// <summary>
		/// Closes at once, with no animation.
		/// </summary>
		void DirectClose ();

		/// <summary>
		/// Opens after the given delay.
		/// </summary>
		void Open (float delay);

		void Open ();

		bool IsOpen { get; }
	}
}
