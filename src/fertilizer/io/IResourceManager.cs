using UnityEngine;
using strange.extensions.promise.api;
using fertilizer.util;
using System;

namespace fertilizer.io {
	/// <summary>
	/// Central access point for resources, pools and asset bundle unloading.
	/// </summary>
	public interface IResourceManager {

		/// <summary>
		/// Sets whether resources can be loaded.
		/// </summary>
		/// <param name="flag">If set to <c>true</c> flag.</param>
		void SetLoadingAllowed (bool flag);


		/// <summary>
		/// Loads the given resource if it was provider by this manager
		/// </summary>
		/// <param name="handle">Resource handle.</param>
		R Load<R>(IResourceHandle<R> handle) where R : UnityEngine.Object;

		/// <summary>
		/// Load the specified resource from given asset
		/// </summary>
		/// <param name="path">Path of the resource inside asset bundle</param>
		H Load<R, H> (string path) where R : UnityEngine.Object where H : ResourceHandle<R>, new();

		/// <summary>
		/// Loads resource handle for the given path.
		/// </summary>
		/// <returns>The load.</returns>
		/// <param name="path">Path.</param>
		IResourceHandle<R> Load<R>(string path) where R : UnityEngine.Object;

		/// <summary>
		/// Returns prefab handle to specified prefab. Make sure you release handle after usage.
		/// </summary>
		/// <param name="path">Path.</param>
		IPrefabHandle LoadPrefab(string path);

		/// <summary>
		/// Loads the prefab handle with another settings.
		/// </summary>
		IPrefabHandle LoadPrefab(IPrefabHandle handle);

		/// <summary>
		/// Gets the pool.
		/// </summary>
		/// <returns>The pool.</returns>
		/// <param name="name">Name.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		IPool<T> GetPool<T> (object name);

		/// <summary>
		/// Gets the pool.
		/// </summary>
		/// <returns>The pool.</returns>
		/// <param name="name">Name.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		IPool<T> GetPool<T> (object name, int capacity);

		/// <summary>
		/// Unloads resources with given paths. Make sure that resources
		/// won't be needed during the level.
		/// </summary>
		/// <param name="paths">For paths to unload</param>
		void Unload (params string[] paths);

		/// <summary>
		/// Unloads the given handle
		/// </summary>
		/// <param name="handle">Handle.</param>
		void Unload (IResourceHandle handle);

		/// <summary>
		/// Unloades all assetbundles provided
		/// </summary>
		void UnloadAll ();

		/// <summary>
		/// Unloads unused content
		/// </summary>
		void UnloadUnused ();
	}

	/// <summary>
	/// Root manager that can register asset bundles by name.
	/// </summary>
	public interface IRootResourceManager : IResourceManager {

		/// <summary>
		/// The name given here is the key for the registered bundle.
		/// </summary>
		void RegisterAssetBundle (string name, fertilizer.unity.IAssetBundle bundle);
	}
}
