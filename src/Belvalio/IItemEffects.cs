/*
 * Extends occupant effects with a single effect for collection.
 */
namespace Belvalio {
  public interface IItemEffects : IOccupantEffects {
    IEffect CollectEffect { get; }
  }
}
