/*
 * Getter-only leaderboard snapshot: ranks, matching user profiles, rank–profile pairs, the
 * player's own rank and a player count.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface ILeaderboardData
    {
        List<Rank> Leaderboard { get; }
        List<fertilizer.social.UserInfo> Users { get; }
        Rank PlayerRank { get; }
        List<RankProfilePair> Entries { get; }
        int PlayerCount { get; }
    }
}
