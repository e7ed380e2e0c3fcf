/*
 * Single access point to the client's remote services. Each read-only property exposes one typed
 * service interface. Pelleria-specific APIs are mixed with status, session and magic-link services
 * imported from the Play and Component namespaces. SetSession is the only method, and it takes a
 * session id as a plain string.
 */
using Wellelor.Pelleria.Protocol.Api.Admin;
using Wellelor.Pelleria.Protocol.Api.Game;
using Wellelor.Pelleria.Protocol.Api.Question;
using Wellelor.Pelleria.Protocol.Api.Userprofile;

namespace Wellelor.Pelleria.Protocol.Client
{
    using Wellelor.Play.Protocol.Api.Status;
    using Wellelor.Pelleria.Protocol.Api.Arena;
    using Wellelor.Pelleria.Protocol.Api.Email;
    using Wellelor.Pelleria.Protocol.Api.Event;
    using Wellelor.Pelleria.Protocol.Api.Notification;
    using Wellelor.Pelleria.Protocol.Api.Purchase;
    using Wellelor.Pelleria.Protocol.Api.Test;
    using Wellelor.Pelleria.Protocol.Api.Tutorial;
    using Wellelor.Pelleria.Protocol.Api.Username;
    using Wellelor.Component.Protocol.Login.Api.Session;
    using Wellelor.Component.Protocol.Login.Api.Token;

    public interface IPelleriaServices
	{

        /// <summary>
        /// Returns nothing, so the caller gets no result from setting the session id.
        /// </summary>
        void SetSession(string id);
		IAdminService AdminService { get; }
		IEmailService EmailService { get; }
		IQuestionService QuestionService { get; }
		INotificationService NotificationService { get; }
		/// <summary>
		/// This property, SessionService and MagicLinkService use types from the imported
		/// Play.Protocol.Api.Status and Component.Protocol.Login namespaces, not from
		/// Pelleria.Protocol.Api.
		/// </summary>
		IApplicationStatusService ApplicationStatusService { get; }
		IUsernameService UsernameService { get; }
		IPelleriaUserProfileService UserProfileService { get; }
		ISessionService SessionService { get; }
		IGameService GameService { get; }
		IMagicLinkService MagicLinkService { get; }
        ITestDatabaseService TestDatabaseService { get; }
        IEventService EventService { get; }
		IPelleriaPurchaseService PurchaseService { get; } 
		ITutorialService TutorialService { get; }
		IArenaService ArenaService { get; }

	}

}
