using fertilizer.unity;
using fertilizer.io;
using strange.extensions.mediation.api;

namespace Belvalio {
  /**
    Item in the collectable list for a tile occupant.
  */
  public interface IInfoItem : IComponent, IView {
    float Width { get; }
    float Height { get; }
    /// <summary>
    /// If Clear is set, the item may have no content to show.
    /// </summary>
    bool Clear { get; }
    /// <summary>
    /// Call Unload to free what LoadResources loaded.
    /// </summary>
    void LoadResources(IResourceManager resourceManager);
    void Unload();
  }
}
