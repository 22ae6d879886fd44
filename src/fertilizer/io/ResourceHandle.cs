using System;
using UnityEngine;

namespace fertilizer.io {
	/// <summary>
	/// A path to an asset, set in a scene or given to the resource manager, which loads it into
	/// the handle's container.
	/// </summary>
	[Serializable]
	public class ResourceHandle<R> : IResourceHandle<R> where R : UnityEngine.Object {

		[SerializeField] private string path;
		[SerializeField] private string assetBundle;
		private Resource<R> container;

		public string Name {
			get { return string.IsNullOrEmpty(path) ? string.Empty : path.Substring(path.LastIndexOf('/') + 1); }
		}

		public bool Empty {
			get { return string.IsNullOrEmpty(path); }
		}

		public bool Loaded {
			get { return container != null && container.Loaded; }
		}

		public string Path {
			get { return path; }
			set { path = value; }
		}

		public string AssetBundle {
			get { return assetBundle; }
		}

		public Type ResourceType {
			get { return typeof(R); }
		}

		public R Resource {
			get { return container != null ? container.Asset : null; }
		}

		public void SetResourceContainer(Resource<R> resource) {
			container = resource;
		}

		public Resource<R> GetResourceContainer() {
			return container;
		}

		public void Unload() {
			if (container != null) {
				container.Unload();
			}
			container = null;
		}
	}
}
