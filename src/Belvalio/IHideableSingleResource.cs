/*
 * Adds visibility control to a single resource display. Both SetVisible forms return a promise of
 * bool, and one of them takes an extra float delay.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using strange.extensions.promise.api;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio {
  /**
    SingleResource that can be hidden.
    */
  public interface IHideableSingleResource : ISingleResource, IHighlightable, IHideable,
                                             IComponent, IView {
    IPromise<bool> SetVisible(bool visible);
    IPromise<bool> SetVisible(bool visible, float delay);
    bool Visible { get; }
  }
}
