/*
 * Setting Data raises OnChanged. Load or Initialize sets the loaded flag. Load tells OnLoaded
 * whether the data is new. SaveNow writes the file at once. Both Load's read errors and SaveNow's
 * results go through Completed, which sets State and picks the event to raise.
 */
using System;
using System.IO;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;

namespace fertilizer.sync {
	/// <summary>
	/// Data kept in a JSON file named by its key in the engine's persistent data folder: Load
	/// reads it (or starts new data when there is none), Save and SaveNow write it.
	/// </summary>
	public class FileSyncable<T> : ISyncable<T> where T : class, new() {

		private readonly string key;
		private T data;
		private bool loaded;

		public event OnDataChanged OnChanged;
		public event OnDataLoaded OnLoaded;
		public event OnDataReadError OnReadError;
		public event OnDataSynced OnSynced;
		public event OnDataSyncError OnSyncError;

		public FileSyncable(string key) {
			this.key = key;
		}

		public string Key { get { return key; } }

		public SyncState State { get; set; }

		public Type DataType { get { return typeof(T); } }

		public string FilePath {
			get { return Path.Combine(Application.persistentDataPath, key + ".json"); }
		}

		public T Data {
			get { return data; }
			set {
				data = value;
				if (OnChanged != null) {
					OnChanged();
				}
			}
		}

		public bool IsLoaded() {
			return loaded;
		}

		/// <summary>
		/// A file that can't be read is reported, and the data starts anew.
		/// </summary>
		public void Load() {
			// With no file, new data is made instead of read, and OnLoaded is told it is initial.
			var initial = !File.Exists(FilePath);
			try {
				Data = initial ? new T() : JsonNames.FromJson<T>(File.ReadAllText(FilePath));
				State = SyncState.SUCCESS;
			} catch (Exception e) {
				// A failed read becomes a FETCH error, so Completed raises OnReadError rather than
				// OnSyncError and leaves State as an error.
				Data = new T();
				initial = true;
				Completed(new SyncStatus(SyncType.FETCH, SyncState.ERROR_UKNOWN, e.Message));
			}
			loaded = true;
			if (OnLoaded != null) {
				OnLoaded(initial);
			}
		}

		public void Initialize(T data) {
			Data = data;
			loaded = true;
			// The given data is written to the file straight away.
			Save();
		}

		public void Save() {
			SaveNow();
		}

		public IPromise<SyncStatus> SaveNow() {
			var promise = new Promise<SyncStatus>();
			SyncStatus status;
			try {
				// Creates the folder if it is missing, so the first write can succeed.
				Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
				File.WriteAllText(FilePath, JsonNames.ToJson(data));
				status = new SyncStatus(SyncType.STORE, SyncState.SUCCESS);
			} catch (Exception e) {
				// A write exception is turned into an error status and does not propagate.
				status = new SyncStatus(SyncType.STORE, SyncState.ERROR_UKNOWN, e.Message);
			}
			Completed(status);
			// The write is synchronous, so the returned promise is already resolved.
			promise.Dispatch(status);
			return promise;
		}

		public void Completed(SyncStatus status) {
			State = status.State;
			// A successful FETCH raises no event; it only sets State.
			if (status.State == SyncState.SUCCESS) {
				if (status.Type == SyncType.STORE && OnSynced != null) {
					OnSynced();
				}
			} else if (status.Type == SyncType.FETCH) {
				if (OnReadError != null) {
					OnReadError(status);
				}
			} else if (OnSyncError != null) {
				OnSyncError(status);
			}
		}
	}
}
