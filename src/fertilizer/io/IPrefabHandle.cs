using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using fertilizer.strange;

namespace fertilizer.io {
	/// <summary>
	/// Prefab resource handle
	/// </summary>
	public interface IPrefabHandle : IResourceHandle<GameObject> {

		/// <summary>
		/// Gets a new instance of the prefab
		/// </summary>
		GameObject Get(bool activate = true, Transform parent = null);

		/// <summary>
		/// Instantiates the prefab and returns component C from the instance.
		/// </summary>
		C Get<C>(bool activate = true, Transform parent = null);
	}

	public interface IPrefabHandle<I> : IPrefabHandle {

		I Get(bool activate = true, Transform parent = null);

		/// <summary>
		/// The uninstantiated prototype of the prefab.
		/// </summary>
		I Prototype { get; }
	}
}
