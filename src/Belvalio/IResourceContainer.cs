/*
 * Hideable view holding a GameResources value and per-resource displays. The displays are
 * reachable through the fixed Basic, Rare, Diamonds and Gold properties or by ResourceType through
 * ContainerFor. It also exposes a hard-currency shop button and a settable Interactable flag.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Belvalio
{
    public interface IResourceContainer : IComponent, IHideable, IView
    {
        GameResources Resources { get; set; }
        Button HardCurrencyShopButton { get; }

        ISingleResource Basic { get; }

        ISingleResource Rare { get; }

        ISingleResource Diamonds { get; }
        ISingleResource Gold { get; }
        ISingleResource ContainerFor(ResourceType resource);
        bool Interactable { get; set; }
    }
}
