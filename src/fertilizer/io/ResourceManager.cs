/*
 * Loads assets by path and keeps one container per path, so every handle with that path shares the
 * same asset. Assets come from a registered bundle when the handle names one, and from Resources
 * otherwise. SetLoadingAllowed(false) stops new loads, but handles that are already loaded still
 * answer. Unloading a path empties its container, so every handle sharing it reads as unloaded,
 * and the path is dropped so the next Load reads it again.
 */
using System.Collections.Generic;
using fertilizer.debug;
using fertilizer.unity;
using fertilizer.util;
using UnityEngine;

namespace fertilizer.io {
	/// <summary>
	/// Loads assets through the engine's Resources, or from a registered asset bundle when the
	/// handle names one, and keeps each loaded path until it is unloaded.
	/// </summary>
	public class ResourceManager : IRootResourceManager {

		private readonly Dictionary<string, IResource> loaded = new Dictionary<string, IResource>();
		private readonly Dictionary<string, IAssetBundle> bundles = new Dictionary<string, IAssetBundle>();
		private readonly Dictionary<object, object> pools = new Dictionary<object, object>();
		private bool loadingAllowed = true;

		public void SetLoadingAllowed(bool flag) {
			loadingAllowed = flag;
		}

		public R Load<R>(IResourceHandle<R> handle) where R : Object {
			if (handle.Loaded) {
				return handle.Resource;
			}
			if (!loadingAllowed) {
				Log.Error("ResourceManager: loading is not allowed now, '" + handle.Path + "' was not loaded.");
				return null;
			}
			IResource existing;
			// An entry cached under this path as another asset type reads as null here, so the
			// path is loaded again as R and the new container replaces the old entry.
			var container = loaded.TryGetValue(handle.Path, out existing) ? existing as Resource<R> : null;
			if (container == null || !container.Loaded) {
				IAssetBundle bundle;
				// A bundle name that was never registered falls back to Resources.Load with the
				// same path.
				var asset = !string.IsNullOrEmpty(handle.AssetBundle) && bundles.TryGetValue(handle.AssetBundle, out bundle)
					? bundle.LoadAsset<R>(handle.Path)
					: Resources.Load<R>(handle.Path);
				if (asset == null) {
					Log.Error("ResourceManager: resource '" + handle.Path + "' not found.");
					return null;
				}
				container = new Resource<R>(handle.Path, asset);
				loaded[handle.Path] = container;
			}
			// Even a freshly cached container is handed to the handle here, so the next Load of
			// this handle returns early through its Loaded check.
			handle.SetResourceContainer(container);
			return container.Asset;
		}

		public H Load<R, H>(string path) where R : Object where H : ResourceHandle<R>, new() {
			var handle = new H { Path = path };
			// The handle is returned even when loading failed, and its Loaded then stays false.
			Load(handle);
			return handle;
		}

		public IResourceHandle<R> Load<R>(string path) where R : Object {
			return Load<R, ResourceHandle<R>>(path);
		}

		public IPrefabHandle LoadPrefab(string path) {
			return Load<GameObject, PrefabHandle>(path);
		}

		public IPrefabHandle LoadPrefab(IPrefabHandle handle) {
			Load(handle);
			return handle;
		}

		public IPool<T> GetPool<T>(object name) {
			return GetPool<T>(name, 8);
		}

		public IPool<T> GetPool<T>(object name, int capacity) {
			object pool;
			// Pools are kept by name alone, so a name must always be asked for with the same T;
			// capacity counts only when the pool is first made.
			if (!pools.TryGetValue(name, out pool)) {
				pool = new Pool<T>(null, null, null, capacity);
				pools[name] = pool;
			}
			return (IPool<T>)pool;
		}

		public void Unload(params string[] paths) {
			foreach (var path in paths) {
				IResource resource;
				if (loaded.TryGetValue(path, out resource)) {
					resource.Unload();
					loaded.Remove(path);
				}
			}
		}

		public void Unload(IResourceHandle handle) {
			Unload(handle.Path);
			handle.Unload();
		}

		public void UnloadAll() {
			// The keys are copied first because Unload removes entries from the dictionary being
			// walked.
			Unload(new List<string>(loaded.Keys).ToArray());
			foreach (var bundle in bundles.Values) {
				bundle.Unload(true);
			}
			bundles.Clear();
		}

		public void UnloadUnused() {
			Resources.UnloadUnusedAssets();
		}

		public void RegisterAssetBundle(string name, IAssetBundle bundle) {
			bundles[name] = bundle;
		}
	}
}
