using System.Collections.Generic;
using UnityEngine;
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio {
  /**
    Can be highlighted with an IHighlighter.
	*/
  public interface IHighlightable : IComponent, IView {
    /// <summary>
    /// The objects brought in front of the dimmed screen.
    /// </summary>
    List<GameObject> HighlightGameObjects { get; }
  }
}
