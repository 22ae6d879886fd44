/*
 * Highlightable view that shows a list of strings through a PopDownTextContent prefab, optionally
 * at a given location, and resolves a promise with the content it created. Hide and HideInstantly
 * take that same content object, so callers must keep the result of Show to remove it later.
 * OnClick is a settable callback on the container, separate from the content's own OnClick.
 */
using System;
using System.Collections.Generic;
using fertilizer.unity;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;
using UnityEngine;

namespace Belvalio
{
    public interface IPopDownText : IHighlightable, IComponent, IView
    {
        IPromise<IPopDownTextContent> Show(List<string> texts, PopDownTextContent contentPrefab);
        IPromise<IPopDownTextContent> Show(List<string> texts, PopDownTextContent contentPrefab, Vector2 location);
        IPromise<IPopDownTextContent> Hide(IPopDownTextContent content);
        IPromise<IPopDownTextContent> HideInstantly(IPopDownTextContent content);
        Action OnClick { get; set; }
    }
}
