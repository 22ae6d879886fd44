/*
 * View with a settable score and tier string plus a Unity button.
 */
using strange.extensions.mediation.api;
using fertilizer.unity;
using UnityEngine.UI;

namespace Belvalio
{
    public interface IRankView : IComponent, IView
    {
        int Score { get; set; }
        string Tier { get; set; }
        Button Button { get; } 
    }
}
