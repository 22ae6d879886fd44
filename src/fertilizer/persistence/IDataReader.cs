namespace fertilizer.persistence {
	/// <summary>
	/// Reads the stored data as a string.
	/// </summary>
	public interface IDataReader {

		/// <summary>
		/// Returns the string.
		/// </summary>
		/// <returns>The string.</returns>
		string GetData ();
	}
}
