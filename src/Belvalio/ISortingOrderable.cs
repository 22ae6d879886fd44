/*
 * View with a settable sorting layer name and sorting order.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio
{
    public interface ISortingOrderable : IComponent, IView
    {
        string SortingLayerName { get; set;  }
        int SortingOrder { get; set; }
    }
}
