/*
 * Camera effect component over Tint that adds Clear and a settable OnClick. OnClick is a plain
 * System.Action property, so assigning it replaces any earlier handler unless delegates are
 * combined first.
 */
using UnityEngine;
using System;
using fertilizer.unity;
using strange.extensions.mediation.api;
using fertilizer;
using fertilizer.exception;
using fertilizer.exception.ugui;
using fertilizer.physics.raycast;
using fertilizer.unity.extension;
using fertilizer.unity.ugui;
using strange.extensions.command.impl;
using fertilizer.unity.ugui.extension;

namespace Belvalio
{
    public interface IFullScreenOverlay : ICameraEffectComponent<Tint>
    {
        void Clear();

        Action OnClick { get; set; }
    }
}
