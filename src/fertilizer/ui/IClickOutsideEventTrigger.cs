/*
 * Exposes a UnityEvent named OnTrigger for listeners to subscribe to.
 */
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace fertilizer.ui {
  public interface IClickOutsideEventTrigger {
    UnityEvent OnTrigger { get; }
  }
}
