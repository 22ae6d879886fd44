/*
 * Score and position pair; implementations must allow both values to be read and set.
 */
namespace Belvalio
{
    public interface ILeaderboardPosition
    {
        int Score
        {
            get; set;
        }

        int Position
        {
            get; set;
        }
    }
}
