using strange.extensions.context.api;
using strange.extensions.context.impl;
using fertilizer.io;

namespace fertilizer.context {
	/// <summary>
	/// The context view of a scene. The main view starts the context that the running scene's
	/// views join; it offers the resource manager and the coroutine starter.
	/// </summary>
	public abstract class GameContextView : ContextView {

		private ResourceManager resourceManager;
		private ICoroutineStarter coroutineStarter;

		/// <summary>
		/// The context of the scene that is running.
		/// </summary>
		public static IContext ActiveSceneContext { get; protected set; }

		public virtual ResourceManager ResourceManager {
			get { return resourceManager ?? (resourceManager = new ResourceManager()); }
		}

		public virtual ICoroutineStarter CoroutineStarter {
			get { return coroutineStarter ?? (coroutineStarter = new CoroutineStarter(this)); }
		}
	}
}
