/*
 * Tutorial executor exposing two IRequireProgress values, one for progress and one for player
 * level.
 */
namespace Belvalio
{
    public interface IMetaTutorialExecutor : ITutorialExecutor
    {
        IRequireProgress RequireProgress { get; }

        IRequireProgress RequirePlayerLevel { get; }
    }
}
