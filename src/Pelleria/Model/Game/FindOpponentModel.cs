using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Invite;
using Wellelor.Pelleria.Protocol.Api.Game;
using Wellelor.Pelleria.Protocol.Api.Userprofile;

namespace Wellelor.Pelleria.Model.Game
{
    public class FindOpponentModel
    {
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
        }

        public void CancelSearch()
        {
        }

        public void Challenge(UserId opponent, string reason)
        {
        }

        public void InviteByEmail(string subject, string body)
        {
        }

        public void InviteBySMS(string body)
        {
        }
    }
}
