/*
 * One shown text block for IPopDownText. It pairs localized text components with appear and
 * disappear effects, and has two RectTransforms, its own and an inner Content. It also carries a
 * settable click callback and a MinVisible float.
 */
using System;
using System.Collections.Generic;
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    public interface IPopDownTextContent : IComponent, IView
    {
        List<TextLocalizer> Texts { get; }
        IEffect Appear { get; }
        IEffect Disappear { get; }
        RectTransform RectTransform { get; }
        Action OnClick { get; set; }
        RectTransform Content { get; }
        float MinVisible { get; }

    }
}
