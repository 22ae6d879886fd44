using System;

namespace fertilizer.network {
  /// <summary>
  /// Central sink for network failures reported by components.
  /// </summary>
  public interface INetworkErrorHandler {

    /// <summary>
    /// Network error occurred inside a component.
    /// </summary>
    void NetworkErrorOccured<T> (INetworkPromise<T> networkPromise, Exception exception = null);

		/// <summary>
		/// Call this when network seems to resumed
		/// </summary>
		void NetworkResumed();
  }
}
