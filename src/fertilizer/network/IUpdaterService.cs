using strange.extensions.promise.api;

namespace fertilizer.network {
  /// <summary>
  /// Checks for updates and fetches the server time.
  /// </summary>
  public interface IUpdaterService {

    /// <summary>
    /// Checks update with the server
    /// </summary>
    IPromise<UpdateResponse> CheckUpdate ();

    /// <summary>
    /// Resolves with a clock synchronized to the server.
    /// </summary>
    IPromise<IServerTime> GetServerTime ();
  }
}
