namespace Belvalio {
  /**
    Describes a piece that can drop loot under certain conditions.
    */
  public interface IHasLoot {
    /// <summary>
    /// Upper limit on how much loot one piece can drop.
    /// </summary>
    int MaxAmount { get; }
    ILoot Loot { get; }
    ILoot TryLoot { get; }
    /// <summary>
    /// Chance that the piece drops loot.
    /// </summary>
    float Probability { get; }
  }
}
