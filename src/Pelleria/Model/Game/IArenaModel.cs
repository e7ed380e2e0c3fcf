/*
 * Arena matchmaking and ranking. QueueForArena, PollFindMatchInQueue and ExitArenaQueue move the
 * player through the queue, and PlacedInQueue, GameIsBeingCreated and GameCreated report progress.
 * Rank, match counts, percentage and challenge data are read-only properties, with RankUpdated and
 * NewChallengeIsActive as their change events. Buying stars or tickets reports the cost through
 * events that carry Coinz.
 */
using System;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IArenaModel : IDisposable
    {
        event Action<IGameModel> GameCreated;

        event Action PlacedInQueue;

        event Action GameIsBeingCreated;

        event Action RankUpdated;

        event Action<Coinz> RankStarBought;

        event Action NewChallengeIsActive;

        event Action<int, Coinz> EntryTicketsChanged;

        void QueueForArena();

        void ExitArenaQueue();

        void PollFindMatchInQueue();

        void RefreshRank();

        /// <summary>
        /// The only method here that reports back through callbacks; failCallback is optional and
        /// defaults to null.
        /// </summary>
        void FetchArenaGame(Action<IGameModel> successCallback, Action failCallback = null);

        void BuyBackLostStars();

        void EnterNextChallenge();

        void BuyEntryTicket();

        ArenaRank Rank { get; }

        int MatchesPlayed { get; }

        int MatchesWon { get; }

        int BetterThanPercentage { get; }

        ArenaRank OpponentRank { get; }

        string ChallengeName { get; }

        long ChallengeTimeLeft { get; }

        bool NewChallengeActive { get; }

        int EntryTickets { get; }

        bool EntryGranted { get; }
    }
}
