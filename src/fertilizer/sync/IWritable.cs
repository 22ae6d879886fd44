using UnityEngine;
using strange.extensions.promise.api;

namespace fertilizer.sync {
	/// <summary>
	/// Data that can be saved now or later, with events for success and failure.
	/// </summary>
	public interface IWritable {

		/// <summary>
		/// Ons the synced event.
		/// </summary>
		event OnDataSynced OnSynced;

		/// <summary>
		/// Queues a save; SaveNow saves right away and returns a promise.
		/// </summary>
		void Save ();

		IPromise<SyncStatus> SaveNow ();

		/// <summary>
		/// Ons the sync error event.
		/// </summary>
		event OnDataSyncError OnSyncError;
	}
}
