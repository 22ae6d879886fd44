/*
 * Groups a hand sprite, a tween and a Vector3 delta as one read-only movement.
 */
using fertilizer;
using fertilizer.geom;
using UnityEngine;

namespace Belvalio {
  public interface IHandMovement {
    Sprite Hand { get; }
    ITween Tween { get; }
    Vector3 Delta { get; }
  }
}
