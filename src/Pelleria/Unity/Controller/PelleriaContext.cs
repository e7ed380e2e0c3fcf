/*
 * Creates the game's objects in dependency order and holds them in three groups with different
 * lifetimes. The objects the constructor makes last as long as the context. Reset replaces the
 * server URL, services and status model. The user's IDs, event receiver and models exist only from
 * PlayerCreated until the next Reset. The constructor ends with Reset(null), so a new context has
 * services and a status check under way but no user.
 */
using UnityEngine;
using Wellelor.Pelleria.Animation;
using Wellelor.Pelleria.Asset;
using Wellelor.Pelleria.Audio;
using Wellelor.Pelleria.Client.Model.UserProfile;
using Wellelor.Pelleria.Facebook;
using Wellelor.Pelleria.Invite;
using Wellelor.Pelleria.Model;
using Wellelor.Pelleria.Model.Api;
using Wellelor.Pelleria.Model.Background;
using Wellelor.Pelleria.Parameters;
using Wellelor.Pelleria.Payment.Client.Unity;
using Wellelor.Pelleria.Model.Game;
using Wellelor.Pelleria.Protocol.Api.Email;
using Wellelor.Pelleria.Protocol.Api.Event;
using Wellelor.Pelleria.Protocol.Api.Game;
using Wellelor.Pelleria.Protocol.Api.Purchase;
using Wellelor.Pelleria.Protocol.Api.Username;
using Wellelor.Pelleria.Protocol.Api.Userprofile;
using Wellelor.Pelleria.Protocol.Shared;
using Wellelor.Pelleria.Storage;
using Wellelor.Pelleria.Texts;
using Wellelor.Pelleria.Texts.Ui;
using Wellelor.Pelleria.UI;
using Wellelor.Pelleria.View;
using Wellelor.Pelleria.View.Prefab;
using Wellelor.Play.Animation.Manager;
using Wellelor.Play.Audio.Basic.Emitter.Unity;
using Wellelor.Play.Audio.Basic.Wave.Player;
using Wellelor.Play.Audio.Basic.Wave.Unity;
using Wellelor.Play.Localization.Language;
using Wellelor.Play.Localization.Language.Detect.Unity;
using Wellelor.Play.Log;
using Wellelor.Play.Log.Target.Unity;
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Status;

namespace Wellelor.Pelleria.Unity.Controller
{
    /// <summary>
    /// The composition root: creates the program's classes once and keeps them where the game's
    /// screens reach them. Reset rebuilds the network part and drops the signed-in part; PlayerCreated
    /// builds the signed-in part.
    /// </summary>
    public class PelleriaContext
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(PelleriaContext));

        public PelleriaContext(IViewFactory viewFactory, IFacebookManager facebook, IAnalyticsLogger analytics)
        {
            // This is set before anything else, so the log calls in this constructor and in the
            // Reset it calls come after the target is in place.
            LogFactorySingleton.Target = new UnityLogTarget();
            ViewFactory = viewFactory;
            Facebook = facebook;
            Analytics = analytics;

            // The order below follows the constructor arguments: Storage and Assets come first
            // because BrandParameters, Texts and WavePlayer take them. Moving a line above what it
            // takes would hand it null.
            Storage = new PlayerPrefsLocalStorage();
            Assets = new UnityAssetManager();
            BrandParameters = new BrandParameters(Assets);
            log.Debug("Brand parameters loaded: server {0}, webpage {1}", BrandParameters.ServerUrl, BrandParameters.WebpageUrl);
            // This is always the English table Texts/en, whatever Language is detected below; the
            // brand texts come from the brand parameter file named texts.
            Texts = new PelleriaUiTexts(yaml.YamlDeserializer.Deserialize<PelleriaStrings>(Assets.GetFile("Texts/en")),
                yaml.YamlDeserializer.Deserialize<PelleriaStringsBrand>(Assets.GetBrandParameterFile("texts")));

            Tasks = new FrameTasks();
            RemoteStorage = new SequentialRemoteStorage(Tasks, new WWWRemoteStorage(Tasks));

            AnimationManager = new AnimationManager();
            Animations = new PelleriaAnimations(AnimationManager);
            Application = new UnityApplication();
            UI = new PelleriaUI(Animations, Application);
            ViewTransitions = new ViewTransitions(UI, viewFactory);
            PrefabInstantiator = new UnityPrefabInstantiator();
            InviteManager = new UnityInviteManager();

            WavePlayer = new WavePlayer(new UnityAudioEmitterManager(), new UnityAudioWaveManager(), Storage);
            InteractNotifier = new AudioInteractNotifier(WavePlayer);

            Language = new SystemLanguageUnity().Detect();
            PurchaseModuleFactory = new PelleriaPurchaseModuleFactory();

            // Reset comes last because it reads BrandParameters.ServerUrl when no override is
            // stored. If it were called earlier, BrandParameters would still be null and that read
            // would throw.
            Reset(null);
        }

        public ILocalStorage Storage { get; private set; }
        public IAssetManager Assets { get; private set; }
        public BrandParameters BrandParameters { get; private set; }
        public PelleriaUiTexts Texts { get; private set; }
        public FrameTasks Tasks { get; private set; }
        public SequentialRemoteStorage RemoteStorage { get; private set; }
        public AnimationManager AnimationManager { get; private set; }
        public PelleriaAnimations Animations { get; private set; }
        public IApplication Application { get; private set; }
        public PelleriaUI UI { get; private set; }
        public IViewFactory ViewFactory { get; private set; }
        public ViewTransitions ViewTransitions { get; private set; }
        public IPrefabInstantiator PrefabInstantiator { get; private set; }
        public IInviteManager InviteManager { get; private set; }
        public WavePlayer WavePlayer { get; private set; }
        public AudioInteractNotifier InteractNotifier { get; private set; }
        public LanguageCode Language { get; private set; }
        public PelleriaPurchaseModuleFactory PurchaseModuleFactory { get; private set; }
        public IAnalyticsLogger Analytics { get; private set; }
        public IFacebookManager Facebook { get; private set; }

        /// <summary>
        /// Every Reset replaces this group, and a reference taken before a Reset still holds the
        /// object built for the previous URL.
        /// </summary>
        public string ServerUrl { get; private set; }
        public QueuedResponseHandler ResponseHandler { get; private set; }
        public HttpService Service { get; private set; }
        public HttpService DirectService { get; private set; }
        public IApplicationStatusService StatusService { get; private set; }
        public ICheckAppStatusModel AppStatus { get; private set; }
        public IEventService EventService { get; private set; }
        public IPelleriaPurchaseService PurchaseService { get; private set; }
        public IEmailService EmailService { get; private set; }
        public IPelleriaUserProfileService UserProfileService { get; private set; }
        public IGameService GameService { get; private set; }
        public IUsernameService UsernameService { get; private set; }

        /// <summary>
        /// These are null from each Reset until PlayerCreated fills them, so code that reads them
        /// before sign-in gets null.
        /// </summary>
        public UserId UserId { get; private set; }
        public SessionId SessionId { get; private set; }
        public ModelEventReceiver EventReceiver { get; private set; }
        public FindOpponentModel FindOpponent { get; private set; }
        public UserProfileModel UserProfile { get; private set; }
        public IUsernameCheckerModel UsernameChecker { get; private set; }

        /// <summary>
        /// Rebuilds the network part against the server URL that holds now: the stored override,
        /// else the brand's. environmentName is null when the hidden switch calls it. The signed-in part
        /// belongs to the old server, so it is dropped: the login screens sign in again.
        /// </summary>
        public void Reset(string environmentName)
        {
            // The receiver is stopped before the reference is cleared, because once EventReceiver
            // is null nothing in this class can reach the old receiver to stop it.
            StopEventReceiver();
            UserId = null;
            SessionId = null;
            EventReceiver = null;
            FindOpponent = null;
            UserProfile = null;
            UsernameChecker = null;

            // The override is read straight from PlayerPrefs, not through Storage. A missing key
            // reads as an empty string, so IsNullOrEmpty treats missing and empty alike, and both
            // fall back to the brand URL.
            string overrideUrl = PlayerPrefs.GetString("serverUrlOverride");
            ServerUrl = string.IsNullOrEmpty(overrideUrl) ? BrandParameters.ServerUrl : overrideUrl;
            // environmentName is only logged here, and it is null when the constructor calls
            // Reset.
            log.Debug("Server URL: {0} (environment {1})", ServerUrl, environmentName);

            PelleriaErrorCodeMapper mapper = new PelleriaErrorCodeMapper();
            ResponseHandler = new QueuedResponseHandler();
            // The two services use the same URL and differ only in their response handler: Service
            // uses the queued handler that Update drains, and DirectService uses a
            // DirectResponseHandler. Only UsernameService is built on DirectService.
            Service = new HttpService(ServerUrl, mapper, ResponseHandler);
            // These are new objects, and PlayerCreated is the only place here that sets their
            // sessionId cookie. After a Reset they carry no session from this class until the next
            // sign-in.
            DirectService = new HttpService(ServerUrl, mapper, new DirectResponseHandler());
            StatusService = new ApplicationStatusService(Service);
            EventService = new EventService(Service);
            PurchaseService = new PelleriaPurchaseService(Service);
            EmailService = new EmailService(Service);
            UserProfileService = new PelleriaUserProfileService(Service);
            GameService = new GameService(Service);
            UsernameService = new UsernameService(DirectService);

            // Every Reset builds a new status model and starts a new check, including the Reset
            // that the constructor calls.
            AppStatus = new CheckAppStatusModel(StatusService);
            AppStatus.CheckStatus();
        }

        /// <summary>
        /// The sign-in handler, shaped as PlayerCreatedEventHandler: the services carry the session
        /// from now on, and the signed-in part is built for the user.
        /// </summary>
        public void PlayerCreated(long userId, string sessionId)
        {
            StopEventReceiver();
            UserId = new UserId(userId);
            SessionId = new SessionId(sessionId);
            // Both services get the cookie because they are separate objects. UsernameService runs
            // on DirectService, so leaving the next line out would send its calls without the
            // session.
            Service.SetCookie("sessionId", sessionId);
            DirectService.SetCookie("sessionId", sessionId);
            // The receiver works with the EventService and FrameTasks that are current at sign-in.
            // A later Reset stops it and replaces the service, and a new sign-in builds a new
            // receiver.
            EventReceiver = new ModelEventReceiver(EventService, Tasks);
            EventReceiver.Start(UserId);
            FindOpponent = new FindOpponentModel(UserProfileService, GameService, InviteManager, UserId);
            UserProfile = new UserProfileModel(UserProfileService, UserId, Storage, WavePlayer);
            UserProfile.Refresh("sign-in");
            UsernameChecker = new UsernameCheckerModel(UsernameService);
        }

        private void StopEventReceiver()
        {
            // Does nothing when there is no receiver, as in the constructor's Reset, and calls
            // Stop only on a receiver that reports Running.
            if (EventReceiver != null && EventReceiver.Running)
            {
                EventReceiver.Stop();
            }
        }

        /// <summary>
        /// One frame: queued responses are delivered, due tasks run and animations move on.
        /// </summary>
        public void Update()
        {
            // Update reads ResponseHandler on each call, so after a Reset the new handler is
            // processed and anything left in the old one is not. The three steps run in this order
            // on every call.
            ResponseHandler.Process();
            Tasks.Update();
            AnimationManager.Update();
        }
    }
}
