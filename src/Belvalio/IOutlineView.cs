/*
 * Outline view with a settable color and a highlight-layer flag. Outline takes an intensity, a top
 * flag and coordinates, and returns an outline view.
 */
using fertilizer.geom;
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    public interface IOutlineView : IComponent, IView
    {
        Color Color { get; set; }

        IOutlineView Outline(float intensity, bool top, params Coordinate[] coordinates);

        void Remove();

        bool HighlightLayer { get; set; }
    }
}
