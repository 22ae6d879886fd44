/*
 * Runs an IInGameTutorial and completes it for a given Player.
 */
namespace Belvalio {
  public interface IInGameTutorialExecutor : ITutorialExecutor, IExecutor, IExecutable {
    IInGameTutorial InGameTutorial { get; }
    void Complete(Player player);
  }
}
