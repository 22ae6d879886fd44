/*
 * Registers a view of type V, constrained to IView, and exposes an Update call.
 */
using strange.extensions.mediation.api;

namespace fertilizer.strange {
	public interface IController<V> where V : IView {

		void Register (V view);

		void Update ();
	}
}
