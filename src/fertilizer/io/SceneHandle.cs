/*
 * Handle for a scene with no input or output: Unload unloads the scene, then dispatches the
 * promise given to SetPromise, which must be called first.
 */
using strange.extensions.promise.api;

namespace fertilizer.io
{
    public abstract class SceneHandle : BaseSceneHandle, ISceneHandle
    {
        protected SceneHandle()
        {

        }

        public void SetPromise(IPromise promise)
        {
            this.promise = promise;
        }

        public void Unload()
        {
            unload();
            promise.Dispatch();
        }

        private IPromise promise;
    }
}
