namespace Belvalio {
  /**
    Describes a piece that can drop treasure under certain conditions.
    */
  public interface IHasTreasure : IHasLoot {
    /// <summary>
    /// The treasure that this piece drops.
    /// </summary>
    ITreasureInstance TreasureInstance { get; }
  }
}
