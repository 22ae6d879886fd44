/*
 * Handle for a scene with a reference-type input and a result: Unload unloads the scene, then
 * passes its output to the promise set earlier through SetPromise.
 */
using strange.extensions.promise.api;

namespace fertilizer.io
{
    public abstract class SceneHandle<TInput, TOutput> : BaseSceneHandle, ISceneHandle<TInput, TOutput> where TInput : class
    {
        protected SceneHandle()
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
