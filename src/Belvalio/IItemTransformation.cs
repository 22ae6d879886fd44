/*
 * Pairs a float probability with the settings handle to transform into.
 */
namespace Belvalio {
  public interface IItemTransformation {
    float Probability { get; }
    TileOccupantSettingsHandle TransformTo { get; }
  }
}
