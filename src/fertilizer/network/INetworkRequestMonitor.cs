using RestSharp;
using strange.extensions.promise.api;

namespace fertilizer.network {
	/// <summary>
	/// Outcome of a monitor handling an error: none, retry or abort.
	/// </summary>
	public enum ErrorState { NONE, RETRY, ABORT };

  /// <summary>
  /// Request monitor responsible for resolving an error
  /// </summary>
  public interface INetworkRequestMonitor {

    /// <summary>
    /// Network error occured.
    /// </summary>
    ResolvedError<I> NetworkErrorOccured<I> (INetworkPromise<I> promise,
      IRestResponse response) where I : class;

    /// <summary>
    /// Fired when network request is sent.
    /// </summary>
    void NetworkRequestSent<I> (IDeferredRequest<I> request) where I : class;
  }
}
