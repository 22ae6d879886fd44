/*
 * Two Outline overloads, with or without a color, return outline views; highlighted defaults to
 * false.
 */
using fertilizer.geom;
using fertilizer.io;
using UnityEngine;

namespace Belvalio
{
    public interface IOutliner
    {
        IOutlineView Outline(Color color, bool highlighted = false);

        IOutlineView Outline(bool highlighted = false);

        Color DefaultColor { get; }
    }
}
