/*
 * Table filled from leaderboard sections. The ceremony variant also takes an old section, and
 * PlayBigCeremony returns a promise that callers can wait on.
 */
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ILeaderboardTable
    {
        void Populate(LeaderboardSection[] sections);
        void PopulateForBigCeremony(LeaderboardSection[] sections, LeaderboardSection oldSection);
        IPromise PlayBigCeremony(int newScore);
        void Clear();

        bool Scrollable { get; set; }
    }
}
