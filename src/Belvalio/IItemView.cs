using strange.extensions.mediation.api;
using fertilizer.unity;
using fertilizer.geom;

namespace Belvalio {
  /**
    ITileOccupantView that is not meant to be moved or collected in-game, unlike a IMonsterView.
	*/
  public interface IItemView : ITileOccupantView, IItemSettings, IHasRecipe, IComponent, IView {
    /// <summary>
    /// Effects for this item, such as the collect effect.
    /// </summary>
    IItemEffects ItemEffects { get; }
  }
}
