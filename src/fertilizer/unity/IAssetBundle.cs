using System;
using System.Security.Cryptography;
using fertilizer.io;
using UnityEngine;
using strange.extensions.promise.api;

namespace fertilizer.unity {
	/// <summary>
	/// Wrapper for UnityEngine.AssetBundle class
	/// </summary>
	public interface IAssetBundle {

		/// <summary>
		/// Wrapped engine asset bundle methods that can be mocked.
		/// </summary>
		string[] GetAllAssetNames();

		AssetBundleRequest LoadAssetAsync<T>(string name) where T : UnityEngine.Object;

		T LoadAsset<T>(string name) where T : UnityEngine.Object;

		T[] LoadAllAssets<T> () where T : UnityEngine.Object;

		T[] LoadAssetWithSubAssets<T> (string name) where T : UnityEngine.Object;

		/// <summary>
		/// Passing true also unloads the objects already loaded from the bundle.
		/// </summary>
		void Unload (bool unloadAllLoadedObjects);

		/// <summary>
		/// Url that was used to download this bundle
		/// </summary>
		string Url { get; }

		/// <summary>
		/// Last used hash to get this version
		/// </summary>
		Hash128 Hash { get; }

		/// <summary>
		/// Size of the asset bundle in bytes
		/// </summary>
		long Size { get; }

		/// <summary>
		/// Indicates where the data was downloaded from.
		/// </summary>
		int DownloadedFrom { get; set; }
	}
}
