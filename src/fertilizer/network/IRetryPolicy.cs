using System.Net;

namespace fertilizer.network {
  /// <summary>
  /// Indicates whether a request should be retried
  /// </summary>
  public interface IRetryPolicy {

    /// <summary>
    /// Timeout
    /// </summary>
    int Timeout { get; }

    /// <summary>
    /// Should given request that was responded with given status code
    /// and attempt be tried again.
    /// </summary>
    /// <returns>The retry.</returns>
    /// <param name="attempt">Attempt.</param>
    bool ShouldRetry (HttpStatusCode responseStatus, int attempt);

    /// <summary>
    /// Should error be retried.
    /// </summary>
    bool ShouldRetry (int attempt);

    /// <summary>
    /// Delay in retrying
    /// </summary>
    /// <returns>The until retry.</returns>
    /// <param name="attempt">Attempt.</param>
    int Delay (int attempt);

    /// <summary>
    /// Flag indicating whether resolved promise should be returned after the last retry
    /// false - rejected promise is returned
    /// true - resolved promise is returned after last retry
    /// </summary>
    bool FailSilently { get; }
  }
}
