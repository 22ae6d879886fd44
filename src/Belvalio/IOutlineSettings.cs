/*
 * Outline width, color and material as read-only values.
 */
using UnityEngine;
using fertilizer.io;

namespace Belvalio
{
    public interface IOutlineSettings
    {
        float Width { get; }

        Color Color { get; }

        Material Material { get; }
    }
}
