/*
 * Exposes two read-only strings for an experiment: its Group and its Name.
 */
namespace fertilizer.livefeature {
  public interface IExperiment {
    string Group { get; }
    string Name { get; }
  }
}
