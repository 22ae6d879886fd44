using strange.extensions.promise.api;
using RestSharp;
using System;

namespace fertilizer.network {

  /// <summary>
  /// Handle for a deferred request. Returned after calling client for GET and POST requests
  /// This handel encapsulated RestSharp request, but delays request execution
  /// until Execute is called
  /// </summary>
  public interface IDeferredRequest<T> where T : class  {

    /// <summary>
    /// Promise of the request.
    /// </summary>
    /// <value>The promise.</value>
    INetworkPromise<T> Promise { get; }

    /// <summary>
    /// Rest request this handle encapsulates
    /// </summary>
    /// <value>The request.</value>
    IRestRequest Request { get; }

    /// <summary>
    /// Execute this rest request, returns promise
    /// </summary>
    /// <returns>The execute.</returns>
    INetworkPromise<T> Execute (IRetryPolicy retryPolicy = null);

    /// <summary>
    /// Adds the monitor.
    /// </summary>
    /// <returns>The monitor.</returns>
    /// <param name="handler">Handler.</param>
    IDeferredRequest<T> AddMonitor (INetworkRequestMonitor handler);

    /// <summary>
    /// Response predicate that should be used to validate response
    /// (eg. check standard format data)
    /// </summary>
    /// <returns>The response.</returns>
    IDeferredRequest<T> OnResponse (Func<IRestResponse, bool> responseHandler);
  }
}
