namespace fertilizer.persistence {
	/// <summary>
	/// Saves and gets data from or to persistence. Product from the Get method should not be modified
	/// outside the class
	/// </summary>
	public interface IPersistor<T> {

		/// <summary>
		/// Gets the data. Do not modify the data if saving is needed
		/// </summary>
		T Get ();

		/// <summary>
		/// Sets the data.
		/// </summary>
		/// <param name="t">T.</param>
		void Set (T t);

		/// <summary>
		/// Exists the data on persistence.
		/// </summary>
		bool Exists ();
	}
}
