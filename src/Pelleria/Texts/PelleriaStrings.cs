namespace Wellelor.Pelleria.Texts
{
    /// <summary>
    /// Raw game list texts. Every field is a public string with no initializer, so any entry the
    /// loader never sets stays null. Code reading a field directly must handle null. The wrapper in
    /// PelleriaUiTexts only protects the members it copies.
    /// </summary>
    public class PelleriaStringsGameList
    {
        /// <summary>
        /// The field name is the key other code uses to reach this text, so renaming it means
        /// updating every reader and the wrapper constructor too.
        /// </summary>
        public string WaitingForOpponent;
        /// <summary>
        /// PelleriaUiTextsGameList does not copy this field, so no LocalizedString exists for it.
        /// Screens that need it must read this raw field.
        /// </summary>
        public string YourTurn;
        public string PlayNow;
        public string OpponentRejectedInvite;
        public string Finished;
        public string RandomOpponent;
        public string ChallengeFriend;
        public string ClickToStartGame;
        public string SearchingForAnOpponent;
        public string AlreadyWaitingForGame;
        public string OpponentReachedMaxGames;
        public string YouReachedMaxGames;
        public string RecentOpponentsHeader;
        /// <summary>
        /// Added after the other entries, and the wrapper lists it last too. A new field here gets
        /// no UI property until a matching line is added to the PelleriaUiTextsGameList constructor.
        /// </summary>
        public string AlreadyWaitingForGameWithOpponent;
    }

    /// <summary>
    /// Raw arena texts. The wrapper in PelleriaUiTextsArena copies all twenty-five of these fields
    /// one by one, in this same order. A field added here must also get a line in that constructor,
    /// or it stays reachable only as a raw string.
    /// </summary>
    public class PelleriaStringsArena
    {
        public string OpenLeaderboard;
        /// <summary>
        /// The FirstPart and SecondPart entries are kept as separate strings for time left, games
        /// played and games won. Merging a pair or dropping one half would break both this table
        /// and the matching pair of wrapper properties.
        /// </summary>
        public string TimeLeftFirstPart;
        public string TimeLeftSecondPart;
        public string GamesPlayedFirstPart;
        public string GamesPlayedSecondPart;
        public string GamesWonFirstPart;
        public string GamesWonSecondPart;
        public string StartGameButton;
        public string SearchingForAnOpponent;
        public string HowToPlayTitle;
        public string HowToPlayText;
        public string RankExplanationTitle;
        public string RankExplanationText;
        public string CouldNotFindOpponentTitle;
        public string CouldNotFindOpponentText;
        public string GetReadyToPlay;
        public string GameStartsIn;
        /// <summary>
        /// Kept apart from GameStartsIn just above. Both are wrapped separately, so neither one can
        /// stand in for the other.
        /// </summary>
        public string GameStartsInSeconds;
        public string RankTopPercent;
        public string VersusShort;
        public string EnterArenaPopupTitle;
        public string EnterArenaPopupText;
        public string EnterArenaPopupUseCoinzButton;
        public string EnterArenaPopupUpgradeButton;
        public string NextChallengePopupDateLabel;
        
    }

    /// <summary>
    /// Raw texts for the opponent search screen. The wrapper copies every field listed here, but in
    /// its own order. Order does not matter, because each assignment is made by name.
    /// </summary>
    public class PelleriaStringsFindOpponent
    {
        public string Title;
        public string SearchUsernameOrEmail;
        public string SearchResult;
        public string InviteMoreFriends;
        public string InviteByFacebook;
        public string InviteByEmail;
        public string InviteBySms;
        public string InviteRandom;
        public string Email;
        public string Friends;
        public string RecentOpponents;
    }

    /// <summary>
    /// Raw settings texts. This group has no wrapper in PelleriaUiTexts, so screens use these
    /// strings as they are. A null field reaches the caller unchanged.
    /// </summary>
    public class PelleriaStringsSettings
    {
        public string Title;
        public string PremiumAccount;
        public string UpgradeToPremium;
        public string RestorePurchases;
        public string ConnectWithFacebook;
        public string EmailAddress;
        public string Password;
        public string LogOut;
        public string QuestionLanguage;
        public string EmailNotVerified;
        public string FacebookUser;
        public string PasswordNotSet;
        public string FacebookConnected;
        public string FacebookNotConnected;
        public string NewPassword;
        public string RepeatNewPassword;
        public string ChangePassword;
        public string PasswordsDoNotMatch;
        public string SavePassword;
        public string ConnectedToFacebook;
        public string NotConnectedToFacebook;
        public string DisconnectFacebook;
        public string ConnectFacebook;
        public string FacebookAlreadyConnectedWithDifferentAccount;
        public string ProfileImageTooSmallTitle;
        public string ProfileImageTooSmallMessage;
        public string ChangeEmail;
        public string LogOutWillLooseYourAccount;
        public string LogOutWithNoVerifiedEmail;
        public string AreYouSureYouWantToLogOut;
        public string ChangeEmailTitle;
        public string SaveEmail;
        public string EnterEmail;
        public string EmailVerificationInfo;
        public string TouchToChangeEmail;
        public string ResendEmailVerification;
        public string EmailNotSet;
        public string ChangeQuestionLanguageTitle;
        public string EmailNotVerifiedOption;
        public string AppVersion;
        /// <summary>
        /// On and Off are separate fields. A toggle label must read one or the other; no single
        /// field holds both states.
        /// </summary>
        public string On;
        public string Off;
        public string Sound;
        public string CopyrightNotice;
        public string NotificationSettingsTitle;
        public string NotificationsEnabledTitle;
        public string NotificationSoundTitle;
        public string NotificationLEDTitle;
        public string NotificationVibrationTitle;
    }

    /// <summary>
    /// Holds one field only. It is still a class of its own, so PelleriaStrings.Messages can be null
    /// even though Title is its only member.
    /// </summary>
    public class PelleriaStringsMessages
    {
        public string Title;
    }

    /// <summary>
    /// Challenged-by texts come in two forms, one with an "In" suffix. They are separate fields, so
    /// each must be set on its own.
    /// </summary>
    public class PelleriaStringsInvitation
    {
        public string YouHaveBeenChallengedBy;
        public string YouHaveBeenChallengedByIn;
        public string Challenge;
        public string Decline;
        public string Accept;
    }

    public class PelleriaStringsEmailInvitation
    {
        public string Title;
        public string Body;
    }

    public class PelleriaStringsSmsInvitation
    {
        public string Body;
    }

    /// <summary>
    /// Some of these lines are indented with tabs rather than spaces. That does not change the
    /// class.
    /// </summary>
    public class PelleriaStringsChat
    {
        public string Block;
        public string Unblock;
        public string DeleteConversation;
        public string NewChat;
        public string WriteMessage;
        public string Chat;
	    public string ChatIsDisabledMessage;
	    public string Yesterday;
	    public string Today;
	    public string NewChatMessage;
	    public string Blocked;
    }

    /// <summary>
    /// Raw login texts. There is no wrapper here either, so every field is read straight from this
    /// object and may be null if it was never set.
    /// </summary>
    public class PelleriaStringsLogin
    {
        public string EmailNotRecognized;
        public string MaintenanceModeStatusRetry;
        public string NewUser;
        public string LogIn;
        public string LogInMethod;
        public string NewUserTitle;
        public string SelectNewUserName;
        public string Terms;
        public string LoginWithFacebook;
        public string LoginWithEmailOrUsername;
        public string EnterUsernameOrEmail;
        public string UsernameOrEmail;
        public string Password;
        public string ForgotPassword;
        public string PlayNow;
        public string SignupWithEmail;
        public string SignUpWithFacebook;
        public string EmailAddress;
        public string NewEmailUserOptionalPassword;
        public string PlayerCreationFailedServerError;
        public string UnknownServerError;
        public string SignUpWithEmailInfoTitle;
        public string SignUpWithEmailInfo;
        public string LogInWithEmailInfoTitle;
        public string LogInWithEmailInfo;
        public string EmailVerificationTitle;
        public string EmailVerificationInstructions;
        public string FacebookUserAlreadyExistsTitle;
        public string FacebookUserAlreadyExistsInstructions;
        public string FacebookLoginFailed;
        public string FacebookLoginNotAssociatedWithExistingUser;
        public string InvalidEmail;
        public string InvalidUsername;
        public string InvalidPassword;
        public string UsernameTaken;
        public string EmailNotAvailable;
        public string EmailNotAvailableWhenEditEmail;
        public string ForgotPasswordInstructions;
        public string EmailOrPasswordNotRecognized;
        public string UsernameOrPasswordNotRecognized;
        public string PasswordOptional;
        public string MaintenanceModeStatus;
        public string UpdateToNewVersion;
        public string ClientVersionTooOld;
        public string UsernameTakenIsItYou;
        public string LogInWithAnotherUser;
        public string OtherUsersOnThisDevice;
        public string RemoveUser;
    }

    /// <summary>
    /// Field names are kept exactly as written, in lowercase. Any code that looks up a member by
    /// name must use the same spelling.
    /// </summary>
    public class PelleriaStringsLanguages
    {
        public string sv;
        public string da;
        public string no;
        public string nl;
        public string en;
    }

    /// <summary>
    /// Root of all text groups. Every section and loose string starts out null until assigned. Code
    /// reaching in, for example Strings.Arena.GamesWonFirstPart, throws NullReferenceException if
    /// the section itself was never set.
    /// </summary>
    public class PelleriaStrings
    {
        /// <summary>
        /// The types Game, Dialog, Store, Tutorial and the Brand type used by the wrapper are
        /// declared outside this file. Only the members used by the wrappers can be relied on here.
        /// </summary>
        public PelleriaStringsGame Game;
        public PelleriaStringsGameList GameList;
        public PelleriaStringsDialog Dialog;
        public PelleriaStringsFindOpponent FindOpponent;
        public PelleriaStringsSettings Settings;
        public PelleriaStringsMessages Messages;
        public PelleriaStringsInvitation Invitation;
        public PelleriaStringsEmailInvitation EmailInvitation;
        public PelleriaStringsSmsInvitation SmsInvitation;
        public PelleriaStringsLogin Login;
        public PelleriaStringsLanguages Languages;
        public PelleriaStringsStore Store;
        public PelleriaStringsTutorial Tutorial;
        public PelleriaStringsArena Arena;
        public PelleriaStringsChat Chat;
        
        /// <summary>
        /// These three strings sit directly on the root, not inside any section, so they are read
        /// as Strings.RoundNumber and so on.
        /// </summary>
        public string RoundNumberOutOfTotal;
        public string RoundNumber;
        public string VsOpponentName;
    }
}
