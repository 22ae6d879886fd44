using System;

namespace fertilizer.network {

  /// <summary>
  /// App identity and endpoint settings used when connecting.
  /// </summary>
  public interface IConnectionSettings {

    /// <summary>
    /// Unique identifier of the app
    /// </summary>
    /// <value>The application I.</value>
    string ApplicationId {get;}

    /// <summary>
    /// Version of the app
    /// </summary>
    /// <value>The application version.</value>
    string ApplicationVersion {get;}

    /// <summary>
    /// Secret key used to authenticate the app
    /// </summary>
    /// <value>The application secret.</value>
    string ApplicationSecret {get;}

    /// <summary>
    /// Url of the server we're connecting to
    /// </summary>
    /// <value>The service url.</value>
    string ServiceUrl {get;}

    /// <summary>
    /// Flag to control whether streaming assets LFs are fetched or not
    /// </summary>
    bool UseStreamingAssetsLiveFeatures { get; }
  }
}
