using strange.extensions.context.impl;

namespace fertilizer.context {
	/// <summary>
	/// The context of one scene, beside the game's context whose cross-context bindings it sees.
	/// </summary>
	public class SceneContext : SignalContext {

		public SceneContext(object view) : base(view) {
		}
	}
}
