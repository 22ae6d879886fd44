using System;

namespace fertilizer.sync {

	/// <summary>
	/// Raised when the data itself changes.
	/// </summary>
	public delegate void OnDataChanged ();

	/// <summary>
	/// Enumeration of all possible states in which data synchronization can be
	/// </summary>
	public enum SyncState { UNKNOWN, SUCCESS, ERROR_RATE_LIMIT_REACHED, ERROR_AUTHENTICATION, ERROR_UKNOWN, ERROR_NOT_FOUND, ERROR_NOT_CONNECTED }

	/// <summary>
	/// FETCH is a read; STORE is a write.
	/// </summary>
	public enum SyncType { FETCH, STORE }

	public delegate void OnDataReadError (SyncStatus status);

	public delegate void OnDataSyncError (SyncStatus status);

	public delegate void OnDataSynced ();

	/// <summary>
	/// Represents data which can be synchronized between many places:
	/// - memory
	/// - disk
	/// - server
	/// </summary>
	public interface ISyncable : IReadable, IWritable {

		/// <summary>
		/// Fired when the data changes.
		/// </summary>
		event OnDataChanged OnChanged;

		/// <summary>
		/// Last synchronization state.
		/// </summary>
		SyncState State { get; set; }

		/// <summary>
		/// Runtime type of the payload.
		/// </summary>
		Type DataType { get; }
	}

	/// <summary>
	/// Model which can be synchronized by a model
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface ISyncable<T> : ISyncable, IReadable, IWritable where T : class, new() {

		/// <summary>
		/// Called by the sync service with the outcome of the sync.
		/// </summary>
		void Completed (SyncStatus status);

		T Data { get; set; }

		/// <summary>
		/// Sets the starting data.
		/// </summary>
		void Initialize (T data);
	}
}
