/*
 * View holding a single settable integer count.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio
{
    public interface IMonsterCounter : IComponent, IView
    {
        int Count { get; set; }
    }
}
