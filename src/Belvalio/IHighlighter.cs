/*
 * Declares highlighting with a Dim setting over a list, an array or params of highlightables or
 * GameObjects. Each call returns a promise, so callers can wait for it to complete.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using strange.extensions.promise.api;

namespace Belvalio {
  /**
    Handles highlighting of any IHighlightable.
	*/
  public interface IHighlighter {
    IPromise Highlight(Dim dim, List<IHighlightable> highlightables);
    IPromise Highlight(Dim dim, params IHighlightable[] highlightables);
    IPromise Highlight(params GameObject[] highlightables);
    IPromise Highlight(Dim dim, params GameObject[] highlightables);
    IPromise HighlightNothing(Dim dim);
    IPromise Unhighlight();
    IPromise Unhighlight(float duration);
    bool Locked { get; }
    /// <summary>
    /// Takes an owner object and a bool; Locked exposes the resulting state.
    /// </summary>
    void Lock(object locker, bool doLock);
    bool Highlighting { get; }
    void AddClickListener(UnityAction listener);
  }
}
