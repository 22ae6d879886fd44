/*
 * View component with a settable time-left text, a Button and a settable first-time flag.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.api;
using fertilizer.unity;

namespace Belvalio
{
    public interface IFirstPurchaseView : IComponent, IView
    {
        string TimeLeft { get; set; }
        Button Button { get; }
        bool FirstTime { get; set; }
    }
}
