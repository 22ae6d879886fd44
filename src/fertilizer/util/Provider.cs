namespace fertilizer.util {
	/// <summary>
	/// Gives the current value each time it is called.
	/// </summary>
	public delegate T Provider<T>();
}
