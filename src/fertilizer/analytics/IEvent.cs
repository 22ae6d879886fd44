namespace fertilizer.analytics {
	/// <summary>
	/// An analytics event, made by IAnalytics.Get and sent through its own Send.
	/// </summary>
	public interface IEvent {
	}
}
