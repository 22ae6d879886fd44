using fertilizer.io;
using strange.extensions.promise.api;

namespace fertilizer.network {
  /// <summary>
  /// Session login; the session id can change while DataBaseId stays the same.
  /// </summary>
  public interface IAuthenticationService {

    /// <summary>
    /// Login this session if not already logged in.
    /// This call can return previously unresolved promise if not
    /// already logged.
    /// </summary>
    /// <returns>Resolved promise with session id</returns>
    IPromise<string> Login();

    /// <summary>
    /// Forcedly login this session. This call forces authentication bypassing
    /// all the caches
    /// </summary>
    /// <returns>Resolved promise with session id</returns>
    IPromise<string> Relogin();

    /// <summary>
    /// Current session id
    /// </summary>
    IPromise<string> Id { get; }

    /// <summary>
    /// Get id that was assigned to this session when joining game
    /// server. This id behind the session doesn't change even though
    /// session id may change
    /// </summary>
    string DataBaseId { get; }
  }
}
