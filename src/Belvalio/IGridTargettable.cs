using UnityEngine;
namespace Belvalio {
  /**
    Something in the grid that can be target (e.g. `HealthBar`).
  */
  public interface IGridTargettable {
    /// <summary>
    /// Called when this target is picked from the grid, with the picking object.
    /// </summary>
    void TargetFromGrid(GameObject gameObject);
  }
}
