using strange.extensions.promise.api;
using UnityEngine;

namespace fertilizer.sync {
	/// <summary>
	/// This model provides access to server
	/// </summary>
	public interface IOnlineSyncService : ISyncService {
    /// <summary>
    /// Only an online sync service can report connectivity.
    /// </summary>
    bool IsConnected ();
	}
}
