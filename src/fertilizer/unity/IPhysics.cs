/*
 * Raycasting and gravity behind an interface; RaycastAll defaults to unlimited distance through
 * Mathf.Infinity.
 */
using UnityEngine;

namespace fertilizer.unity {
  public interface IPhysics {

    bool Raycast (Ray ray, out RaycastHit hit);

    RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction);

    RaycastHit[] RaycastAll (Ray ray, float maxDistance = Mathf.Infinity);

    Vector3 Gravity { get; set; }
  }
}
