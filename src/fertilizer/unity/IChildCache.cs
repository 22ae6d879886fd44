using UnityEngine;

namespace fertilizer.unity
{
	/// <summary>
	/// Cache of child objects keyed by their path.
	/// </summary>
	public interface IChildCache
	{
		/// <summary>
		/// Checks wether cached child with given path exists
		/// </summary>
		bool Contains (string path);

		/// <summary>
		/// Removes child from the cache and optionally destroys it
		/// </summary>
		bool Remove (string path, bool destroy = false);

		/// <summary>
		/// Gets the cached child at the given path.
		/// </summary>
		GameObject Get (string path);

		/// <summary>
		/// Gets the specified cached component.
		/// </summary>
		/// <param name="path">Path.</param>
		/// <typeparam name="C">Expected component</typeparam>
		C Get<C> (string path) where C : Component;

		/// <summary>
		/// Empties the cache.
		/// </summary>
		void Clear ();
	}
}
