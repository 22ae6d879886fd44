namespace fertilizer.sync {
	/// <summary>
	/// How a fetch or a store of synced data ended.
	/// </summary>
	public class SyncStatus {

		public SyncStatus(SyncType type, SyncState state, string message = null) {
			Type = type;
			State = state;
			Message = message;
		}

		public SyncType Type { get; private set; }

		public SyncState State { get; private set; }

		public string Message { get; private set; }
	}
}
