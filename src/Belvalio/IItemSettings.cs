using fertilizer.geom;
using strange.extensions.promise.api;
using fertilizer.io;

namespace Belvalio {
  public interface IItemSettings : ITileOccupantSettings, IHasResources {
    /**
      Whether this item can be damaged and killed.
    */
    bool Indestructible { get; }
    /// <summary>
    /// If set, the item is checked when deciding whether the level has ended.
    /// </summary>
    bool CheckLevelEnd { get; }
  }
}
