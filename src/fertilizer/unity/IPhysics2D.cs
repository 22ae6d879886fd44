/*
 * 2D raycasts and settable 2D gravity behind an interface.
 */
using UnityEngine;

namespace fertilizer.unity {
  public interface IPhysics2D {

    RaycastHit2D[] RaycastAll (Vector2 origin, Vector2 direction);

    RaycastHit2D[] RaycastAll (Vector2 origin, Vector2 direction,
        float distance, int layerMask);

    /// <summary>
    /// The single raycast filters by layer name, while RaycastAll takes an integer layer mask.
    /// </summary>
    RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance, string layerName);

    Vector2 Gravity { get; set; }
	}
}
