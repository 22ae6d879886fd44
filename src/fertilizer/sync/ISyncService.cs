using strange.extensions.promise.api;
using UnityEngine;

namespace fertilizer.sync {
	/// <summary>
	/// Synchronizes data
	/// </summary>
	public interface ISyncService {

		/// <summary>
		/// Resolved when data is successfully downloaded
		/// </summary>
		/// <param name="syncable">Syncable.</param>
		IPromise<SyncStatus> Load<T> (ISyncable<T> syncable)
			where T : class, new();

		/// <summary>
		/// Resolved when data is successfully saved remotely
		/// </summary>
		/// <param name="syncable">Syncable.</param>
		IPromise<SyncStatus> Save<T> (ISyncable<T> syncable)
			where T : class, new();
	}
}
