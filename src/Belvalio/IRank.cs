/*
 * Leaderboard position that compares with other ranks, so lists of ranks can be sorted, and
 * carries player and Facebook ids.
 */
using System;

namespace Belvalio
{
    public interface IRank : IComparable <IRank>, ILeaderboardPosition
    {
        string PlayerId { get; }
        string FacebookId { get; }
    }
}
