/*
 * Declares client model contracts: a disposable magic-link checker that reports results through
 * events, a profile picture's address and whether it is set, and a recent-opponents list that can
 * challenge an opponent and raise outcome events.
 */
using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Model.Game;

namespace Wellelor.Pelleria.Client.Model
{
    /// <summary>
    /// Extends IDisposable, so its owner must dispose it when finished.
    /// </summary>
    public interface IMagicLinkChecker : IDisposable
    {
        event Action MagicLinkNotValid;

        event Action SendMailSuccess;

        event Action MagicLinkSendFailed;

        void EmailMagicLink(string email);

        void EmailVerificationLink(string email);
    }

    public interface IProfilePictureModel
    {
        Uri Url { get; }

        bool IsSet { get; }
    }

    public interface IRecentOpponentsModel
    {
        event Action<List<FoundOpponentModel>> OpponentsChanged;

        /// <summary>
        /// Carries the new game's id together with a bool flag.
        /// </summary>
        event Action<GameId, bool> GameCreated;

        event Action AlreadyWaitingForGameError;

        event Action MaxGamesReachedForOpponent;

        event Action MaxGamesReachedForYou;

        List<FoundOpponentModel> RecentOpponents { get; }

        /// <summary>
        /// The result comes back through the events above and not as a return value.
        /// </summary>
        void Challenge(FoundOpponentModel selectedOpponent);
    }
}
