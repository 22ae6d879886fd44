/*
 * Sorting view with a predefined order, an offset, a settable sorting order and a UseOriginal
 * flag.
 */
using strange.extensions.mediation.api;
using fertilizer.unity;

namespace Belvalio
{
    public interface IOccupantOrder : IComponent, IView
    {
        PredefinedOrder Order { get; }
        int Offset { get; }
        int SortingOrder { get; set; }
        bool UseOriginal { get; }
    }
}
