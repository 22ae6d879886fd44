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

		public void Unload() {
			if (Asset != null) {
				Resources.UnloadAsset(Asset);
			}
			Asset = null;
		}
	}
}
