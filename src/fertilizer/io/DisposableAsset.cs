/*
 * Loads a resource by path once and hands out copies of it through getInstance. A missing or
 * wrongly typed resource is logged and leaves no asset, and getInstance then warns and returns
 * null. Dispose releases the asset when releaseOnDispose is set and always drops the reference.
 */
using System;
using fertilizer.debug;
using UnityEngine;
using Object = UnityEngine.Object;

namespace fertilizer.io
{
    public class DisposableAsset<T> : IDisposable where T : Object
    {
        public DisposableAsset(string path, bool releaseOnDispose = true)
        {
            asset = Resources.Load(path);
            if (asset == null)
            {
                Log.Error("Asset<" + typeof (T) + ">: Resource '" + path + "' not found.");
            }
            else if (!(asset is T))
            {
                Log.Error("Asset<" + typeof (T) + ">: Resource '" + path + "' is not of the correct type.");
                asset = null;
            }
            this.releaseOnDispose = releaseOnDispose;
        }

        public T getInstance()
        {
            if (asset == null)
            {
                Log.Warning("Asset<" + typeof (T) + ">: Trying to instantiate without an asset! Returning NULL.");
                return null;
            }

            // Each call makes a new copy of the loaded asset.
            return (T) Object.Instantiate(asset);
        }

        public void Dispose()
        {
            if (releaseOnDispose && asset != null)
            {
                // A prefab can't be unloaded by itself: dropped here, it goes with the unused assets.
                if (asset is GameObject)
                {
                    asset = null;
                    Resources.UnloadUnusedAssets();
                }
                else
                {
                    Resources.UnloadAsset(asset);
                }
            }

            // After this, a second Dispose does nothing, and getInstance warns and returns null.
            asset = null;
        }

        private Object asset;
        private bool releaseOnDispose;
    }
}
