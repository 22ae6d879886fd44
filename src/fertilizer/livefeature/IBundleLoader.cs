/*
 * Loads asset bundles asynchronously by key and URL, optionally with a Hash128 and retry policy,
 * each returning a promise of an IAssetBundle.
 */
using fertilizer.network;
using fertilizer.unity;
using strange.extensions.promise.api;
using UnityEngine;

namespace fertilizer.livefeature {
  public interface IBundleLoader {
    IPromise<IAssetBundle> LoadBundle(string key, string url);
    IPromise<IAssetBundle> LoadBundle(string key, string url, Hash128 hash, IRetryPolicy retryPolicy = null);
    IPromise<IAssetBundle> LoadBundle(AssetBundleData bundle, IRetryPolicy retryPolicy = null);
  }
}
