namespace fertilizer.persistence {
	/// <summary>
	/// Writes the given string to storage.
	/// </summary>
	public interface IDataWriter {

		/// <summary>
		/// Set from the specified data.
		/// </summary>
		/// <param name="data">Data.</param>
		void SetData(string data);
	}
}
