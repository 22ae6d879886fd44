/*
 * Pulses a GameObject with a tween and can cancel it.
 */
using UnityEngine;

namespace fertilizer.util
{
  public interface ITweenPulser
  {
    void Pulse (GameObject gameObject);
    void Cancel ();
	}
}
