/*
 * Overlay view that finds a component of any requested type T.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio
{
    public interface IOverlay : IComponent, IView
    {
        T FindComponent<T>();
    }
}
