/*
 * ICamera extended with a settable Enabled flag and an IFullScreenOverlay, the Tint overlay
 * declared in IFullScreenOverlay.cs.
 */
using UnityEngine;
using fertilizer;
using fertilizer.unity;
using strange.extensions.mediation.impl;
using fertilizer.math;
using fertilizer.unity.extension;

namespace Belvalio
{
    public interface IDimCamera : ICamera
    {
        IFullScreenOverlay Overlay { get; }

        bool Enabled { get; set; }
    }
}
