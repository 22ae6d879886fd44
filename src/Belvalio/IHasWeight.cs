namespace Belvalio {
  /**
    Something with a weight assigned to it.
  */
  public interface IHasWeight {
    /// <summary>
    /// Weight used when one entry is picked at random from a weighted set.
    /// </summary>
    int Weight { get; }
  }
}
