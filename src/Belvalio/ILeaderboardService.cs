/*
 * Leaderboard endpoint contract. Lookups of the player rank, leaderboard, join and result all
 * return strange promises, so callers chain on completion. SaveScore is void, so it returns
 * nothing to await.
 */
using System.Collections.Generic;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ILeaderboardService : IEndpoint
    {
        List<IRank> GetRanksAround(int padding, IRank ranking, List<IRank> rankings = null);
        IPromise<IRank> GetPlayerRank(string tournamentId);
        void SaveScore(string tournamentId, int score);
        IPromise<LeaderboardData> GetLeaderboard(string tournamentId, ITournament tournament, bool refresh = false);
        IPromise<string> Join(ITournamentInstance tournament);

        IPromise<ResultResponse> GetResult(string tournamentId);
    }
}
