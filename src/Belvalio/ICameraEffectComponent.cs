/*
 * A generic Unity view that takes camera effect items of type T through Add.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio
{
	public interface ICameraEffectComponent<T> : IComponent, IView where T : CameraEffectItem
	{
		void Add (T effect);
	}
}
