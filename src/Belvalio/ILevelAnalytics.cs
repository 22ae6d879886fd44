/*
 * Void hooks for level start, a win with a first-completion flag, and a failure with monsters
 * remaining.
 */
namespace Belvalio
{
    public interface ILevelAnalytics
    {
        void Failure(int monstersRemaining);
        void Win(bool completedFirstTime);

        void LevelStart();
    }
}
