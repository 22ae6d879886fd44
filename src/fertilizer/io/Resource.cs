using UnityEngine;

namespace fertilizer.io {
	/// <summary>
	/// Holds one loaded asset until it is unloaded.
	/// </summary>
	public class Resource<T> : IResource where T : Object {

		public Resource(string path, T asset) {
			Path = path;
			Asset = asset;
		}

		public string Path { get; private set; }

		public T Asset { get; private set; }

		public bool Loaded {
			get { return Asset != null; }
		}

		/// <summary>
		/// A prefab is only dropped: it goes with the unused assets (UnloadUnused).
		/// </summary>
		public void Unload() {
			if (Asset != null && !(Asset is GameObject)) {
				Resources.UnloadAsset(Asset);
			}
			Asset = null;
		}
	}
}
