/*
 * Handle for a scene that yields a result: Unload unloads the scene, then passes its output to the
 * promise set earlier through SetPromise.
 */
using strange.extensions.promise.api;

namespace fertilizer.io
{
    public abstract class SceneHandleOutput<TOutput> : BaseSceneHandle, ISceneHandleOutput<TOutput>
    {
        protected SceneHandleOutput()
        {

        }

        public void SetPromise(IPromise<TOutput> promise)
        {
            this.promise = promise;
        }

        public void Unload(TOutput output)
        {
            unload();
            promise.Dispatch(output);
        }

        private IPromise<TOutput> promise;
    }
}
