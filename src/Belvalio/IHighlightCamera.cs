/*
 * A camera contract for highlighting either an IHighlightable or a plain GameObject. It also
 * provides a highlightable layer and a separate Camera for the highlight.
 */
using fertilizer.unity;
using UnityEngine;

namespace Belvalio {
  /**
    Handles highlighting of any IHighlightable.
  */
  public interface IHighlightCamera : ICamera {
    Layer HighlightableLayer { get; }
    void Highlight(IHighlightable highlightable);
    void Highlight(GameObject gameObject);
    void Unhighlight();
    Camera HighlighterCamera { get; }
  }
}
