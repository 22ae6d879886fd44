using strange.extensions.promise.api;

namespace fertilizer.io {
	/// <summary>
	/// Unload resolves the promise given by SetPromise.
	/// </summary>
	public interface ISceneHandle : IBaseSceneHandle {

		void SetPromise(IPromise promise);

		void Unload();
	}

	public interface ISceneHandleInput<TInput> : IBaseSceneHandle where TInput : class {

		void SetPromise(IPromise promise);

		void Unload();
	}

	public interface ISceneHandleOutput<TOutput> : IBaseSceneHandle {

		void SetPromise(IPromise<TOutput> promise);

		/// <summary>
		/// Resolves the promise with the scene's output.
		/// </summary>
		void Unload(TOutput output);
	}

	public interface ISceneHandle<TInput, TOutput> : ISceneHandleOutput<TOutput> where TInput : class {
	}
}
