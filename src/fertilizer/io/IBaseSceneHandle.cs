namespace fertilizer.io {
	/// <summary>
	/// Handle of a scene that is loaded with a promise and unloads itself when done.
	/// </summary>
	public interface IBaseSceneHandle {

		/// <summary>
		/// Name of the scene.
		/// </summary>
		string Name { get; }
	}
}
