/*
 * Handle for a scene that takes a reference-type input and returns nothing: Unload unloads the
 * scene, then dispatches the promise given earlier to SetPromise.
 */
using strange.extensions.promise.api;

namespace fertilizer.io
{
    public abstract class SceneHandleInput<TInput> : BaseSceneHandle, ISceneHandleInput<TInput> where TInput : class
    {
        protected SceneHandleInput()
        {

        }

        public void SetPromise(IPromise promise)
        {
            this.promise = promise;
        }

        public void Unload()
        {
            base.unload();
            promise.Dispatch();
        }

        private IPromise promise;
    }
}
