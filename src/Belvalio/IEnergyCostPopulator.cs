/*
 * View component that shows energy and diamond costs through UpdateCost and tries to pay against a
 * ResourceSink, returning a bool.
 */
using UnityEngine;
using fertilizer.unity;
using strange.extensions.mediation.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.mediation.api;

namespace Belvalio
{
    public interface IEnergyCostPopulator : IComponent, IView
    {
        bool PayCost(ResourceSink sink);
        void UpdateCost(int energy, int diamonds);
    }
}
