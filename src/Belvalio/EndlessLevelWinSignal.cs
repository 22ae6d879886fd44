/*
 * Distinct subtype of the level-win signal for endless wins.
 */
namespace Belvalio
{
    public class EndlessLevelWinSignal : LevelWinSignal { }
}
