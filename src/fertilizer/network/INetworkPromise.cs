using strange.extensions.promise.api;
using System.Net;
using strange.extensions.promise.impl;
using System.Runtime.Remoting;

namespace fertilizer.network {
  /// <summary>
  /// Only GET and POST are modeled.
  /// </summary>
  public enum HTTPMethod { GET, POST }

  /// <summary>
  /// Promise with http response as a data
  /// </summary>
  public interface INetworkPromise<T> : IPromise<T> {

    /// <summary>
    /// Url of the request
    /// </summary>
    string UrlPart { get; }

    /// <summary>
    /// HTTP request method
    /// </summary>
    /// <value>The method.</value>
    HTTPMethod Method { get; }

    /// <summary>
    /// HTTP status code of the request
    /// </summary>
    /// <value>The status code.</value>
    HttpStatusCode StatusCode { get; }

    /// <summary>
    /// Data in the response packaged in JSON to a given type
    /// </summary>
    /// <value>The data.</value>
    T Data { get; }

    /// <summary>
    /// Sets the completed handler and data
    /// </summary>
    /// <param name="result">Result.</param>
    /// <param name="statusCode">Status code.</param>
    void Completed(T result, HttpStatusCode statusCode);
  }
}
