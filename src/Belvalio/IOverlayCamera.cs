/*
 * Highlight camera exposing a top camera and two Layer values.
 */
using fertilizer.unity;
using UnityEngine;

namespace Belvalio
{
    public interface IOverlayCamera : IHighlightCamera, ICamera
    {
        Camera TopCamera { get; }

        Layer TopLayer { get; }

        Layer Layer { get; }
    }
}
