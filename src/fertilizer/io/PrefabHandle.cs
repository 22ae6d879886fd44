using System;
using UnityEngine;

namespace fertilizer.io {
	/// <summary>
	/// Handle of a prefab; once loaded, Get makes instances of it.
	/// </summary>
	[Serializable]
	public class PrefabHandle : ResourceHandle<GameObject>, IPrefabHandle {

		/// <summary>
		/// An inactive instance is made from an inactive prototype, so it doesn't wake until it
		/// is activated.
		/// </summary>
		public GameObject Get(bool activate = true, Transform parent = null) {
			var prototype = Resource;
			var wasActive = prototype.activeSelf;
			prototype.SetActive(activate && wasActive);
			var instance = UnityEngine.Object.Instantiate(prototype, parent, false);
			prototype.SetActive(wasActive);
			return instance;
		}

		public C Get<C>(bool activate = true, Transform parent = null) {
			return Get(activate, parent).GetComponent<C>();
		}
	}
}
