/*
 * Turns actions on an opponent screen into service calls and reports the outcomes through events.
 * EnterSearchText asks the profile service for matches and raises SearchResultUpdated with one
 * entry per returned user. Challenge asks the game service to create a game and maps each known
 * refusal exception to its own event. Invites go straight to the invite manager, and the Raise
 * helpers skip events that have no subscribers.
 */
using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Invite;
using Wellelor.Pelleria.Protocol.Api.Game;
using Wellelor.Pelleria.Protocol.Api.Userprofile;
using Wellelor.Pelleria.Protocol.Shared;
using Wellelor.Play.Log;

namespace Wellelor.Pelleria.Model.Game
{
    /// <summary>
    /// Searches opponents for the signed-in player, challenges one to a game and hands invites to
    /// the mail and SMS clients. Results and refusals arrive as events.
    /// </summary>
    public class FindOpponentModel
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(FindOpponentModel));

        private readonly IPelleriaUserProfileService profileService;
        private readonly IGameService gameService;
        private readonly IInviteManager inviteManager;
        private readonly UserId userId;

        public FindOpponentModel(IPelleriaUserProfileService profileService, IGameService gameService, IInviteManager inviteManager, UserId userId)
        {
            this.profileService = profileService;
            this.gameService = gameService;
            this.inviteManager = inviteManager;
            this.userId = userId;
        }

        public event Action<List<FoundOpponentModel>> SearchResultUpdated;
        public event Action ChallengeResolved;
        public event Action SearchFinished;
        public event Action AlreadyWaitingForGameError;
        public event Action AlreadyWaitingForRandomGameError;
        public event Action MaxGamesReachedForOpponent;
        public event Action MaxGamesReachedForYou;

        public void EnterSearchText(string text)
        {
            profileService.FindOpponents(userId.Raw, text).Callback(response => {
                // A failed search is only logged and raises no event.
                if (!response.Success)
                {
                    log.Warning("Search for '{0}' failed: {1}", text, response.StatusCode);
                    return;
                }
                List<FoundOpponentModel> found = new List<FoundOpponentModel>();
                foreach (GetPelleriaUserProfileResponseDTO user in response.DTO.Users)
                {
                    // Each returned profile keeps only its id and name; an empty Users list still
                    // raises SearchResultUpdated, with an empty list.
                    found.Add(new FoundOpponentModel(new UserId(user.UserId), new Username(user.Username)));
                }
                log.Debug("Search for '{0}' found {1}", text, found.Count);
                Raise(SearchResultUpdated, found);
            });
        }

        public void CancelSearch()
        {
            // Only raises SearchFinished; no request is cancelled.
            Raise(SearchFinished);
        }

        /// <summary>
        /// Raises ChallengeResolved once the game is created, else the event of the server's refusal.
        /// </summary>
        public void Challenge(UserId opponent, string reason)
        {
            log.Debug("Challenge {0} ({1})", opponent, reason);
            gameService.Create(new CreateGameRequestDTO(userId.Raw, opponent.Raw)).Callback(response => {
                // Reading response.DTO is where a refusal surfaces as an exception; each known
                // type raises its event and returns, so ChallengeResolved fires only when nothing
                // was thrown, and any other ApplicationException is just logged.
                try
                {
                    log.Debug("Game {0} created", response.DTO.GameId);
                }
                catch (AlreadyWaitingForGameException)
                {
                    Raise(AlreadyWaitingForGameError);
                    return;
                }
                catch (AlreadyWaitingForRandomGameException)
                {
                    Raise(AlreadyWaitingForRandomGameError);
                    return;
                }
                catch (MaxGamesReachedForOpponentException)
                {
                    Raise(MaxGamesReachedForOpponent);
                    return;
                }
                catch (MaxGamesReachedForYouException)
                {
                    Raise(MaxGamesReachedForYou);
                    return;
                }
                catch (ApplicationException e)
                {
                    log.Warning("Challenge of {0} failed: {1}", opponent, e.Message);
                    return;
                }
                Raise(ChallengeResolved);
            });
        }

        public void InviteByEmail(string subject, string body)
        {
            // An empty recipient is passed, and the body is marked as not HTML.
            inviteManager.OpenMailClient(string.Empty, subject, body, false);
        }

        public void InviteBySMS(string body)
        {
            inviteManager.OpenSMSClient(body);
        }

        /// <summary>
        /// The null check avoids a NullReferenceException when nothing is subscribed; because the
        /// handler arrives as a parameter, the check and the call use the same delegate.
        /// </summary>
        private static void Raise(Action handler)
        {
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// The same null check, for the one event that carries search results.
        /// </summary>
        private static void Raise(Action<List<FoundOpponentModel>> handler, List<FoundOpponentModel> found)
        {
            if (handler != null)
            {
                handler(found);
            }
        }
    }
}
