/*
 * A tutorial step with phase ordering bounds, a minimum turn count and a flag for saving after the
 * level.
 */
namespace Belvalio {
  public interface IInGameTutorial : ITutorial, IExecutable {
    bool SaveAfterLevel { get; }
    IPhase MustBeBefore { get; }
    IPhase MustBeAfter { get; }
    int MinTurnCount { get; }
  }
}
