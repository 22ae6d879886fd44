namespace fertilizer.analytics {
	/// <summary>
	/// Hands out the analytics events by type.
	/// </summary>
	public interface IAnalytics {

		T Get<T>() where T : IEvent, new();
	}
}
