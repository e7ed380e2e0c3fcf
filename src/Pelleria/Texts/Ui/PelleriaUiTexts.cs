/*
 * Turns the raw text groups from PelleriaStrings into read-only LocalizedString properties for the
 * UI. Each wrapper class takes one raw group object in its constructor. The constructor passes
 * each wanted field through LocalizedString.FromString once and stores the result in a property
 * with a private setter. The wrappers share no state: each one depends only on the group passed to
 * it. That group must be non-null and already filled, because its fields are read right away and
 * never read again. A raw field with no assignment line, such as YourTurn in the game list group,
 * gets no property here.
 */
using System.Linq;
using Wellelor.Play.Localization.Text;

namespace Wellelor.Pelleria.Texts.Ui
{
    /// <summary>
    /// Tutorial wrapper with sixteen properties, each set by one constructor line. The raw tutorial
    /// group's fields are declared elsewhere, so check against PelleriaStringsTutorial to confirm
    /// that each entry has a line here.
    /// </summary>
    public class PelleriaUiTextsTutorial
    {
        /// <summary>
        /// A null strings argument throws a NullReferenceException at the first read,
        /// strings.Opponent, so no property gets set. The assignment order here differs from the
        /// property order below. That has no effect, because each line reads a different field and
        /// writes a different property.
        /// </summary>
        public PelleriaUiTextsTutorial(PelleriaStringsTutorial strings)
        {
            Opponent = LocalizedString.FromString(strings.Opponent);
            ExplainingTitle = LocalizedString.FromString(strings.ExplainingTitle);
            ExplainingCoinz = LocalizedString.FromString(strings.ExplainingCoinz);
            ExplainingGuess = LocalizedString.FromString(strings.ExplainingGuess);
            TutorialWelcome = LocalizedString.FromString(strings.TutorialWelcome);
            FirstQuestionAnswered = LocalizedString.FromString(strings.FirstQuestionAnswered);
            Hint = LocalizedString.FromString(strings.Hint);
            FirstQuestionSelected = LocalizedString.FromString(strings.FirstQuestionSelected);
            SkipTutorialDialogTitle = LocalizedString.FromString(strings.SkipTutorialDialogTitle);
            SkipTutorialDialogMessage = LocalizedString.FromString(strings.SkipTutorialDialogMessage);
            TutorialComplete = LocalizedString.FromString(strings.TutorialComplete);
            TutorialCompleteLoggedIn = LocalizedString.FromString(strings.TutorialCompleteLoggedIn);
            ExplainingOpponent = LocalizedString.FromString(strings.ExplainingOpponent);
            Skip = LocalizedString.FromString(strings.Skip);
            ClickBuyLetter = LocalizedString.FromString(strings.ClickBuyLetter);
            SelectLanguage = LocalizedString.FromString(strings.SelectLanguage);
        }

        /// <summary>
        /// The private setters mean only this class can write these values, and only the
        /// constructor does. Each property keeps what it got at construction, and this code never
        /// reads a later reassignment of the raw field.
        /// </summary>
        public LocalizedString SelectLanguage { get; private set; }
        public LocalizedString ClickBuyLetter { get; private set; }
        public LocalizedString Opponent { get; private set; }
        public LocalizedString ExplainingTitle { get; private set; }
        public LocalizedString ExplainingCoinz { get; private set; }
        public LocalizedString ExplainingGuess { get; private set; }
        public LocalizedString TutorialWelcome { get; private set; }
        public LocalizedString FirstQuestionAnswered { get; private set; }
        public LocalizedString Hint { get; private set; }
        public LocalizedString FirstQuestionSelected { get; private set; }
        public LocalizedString SkipTutorialDialogTitle { get; private set; }
        public LocalizedString SkipTutorialDialogMessage { get; private set; }
        public LocalizedString TutorialComplete { get; private set; }
        public LocalizedString TutorialCompleteLoggedIn { get; private set; }
        public LocalizedString ExplainingOpponent { get; private set; }
        public LocalizedString Skip { get; private set; }
    }

    /// <summary>
    /// Store wrapper with nine properties, one for each assignment line in its constructor.
    /// </summary>
    public class PelleriaUiTextsStore
    {
        /// <summary>
        /// A null strings argument throws on the first line. Any field added to PelleriaStringsStore
        /// needs its own assignment here, or its property stays at its default.
        /// </summary>
        public PelleriaUiTextsStore(PelleriaStringsStore strings)
        {
            // Title is the first field read, so this is the line where a null argument fails.
            Title = LocalizedString.FromString(strings.Title);
            Coinz = LocalizedString.FromString(strings.Coinz);
            Buy = LocalizedString.FromString(strings.Buy);
            PurchaseFailed = LocalizedString.FromString(strings.PurchaseFailed);
            PurchaseFailedReceiptExhausted = LocalizedString.FromString(strings.PurchaseFailedReceiptExhausted);
            PremiumUpgrade = LocalizedString.FromString(strings.PremiumUpgrade);
            PremiumUpgradeInfo = LocalizedString.FromString(strings.PremiumUpgradeInfo);
            GetPremium = LocalizedString.FromString(strings.GetPremium);
            UpgradeText = LocalizedString.FromString(strings.UpgradeText);

        }

        /// <summary>
        /// Declaration order is unrelated to assignment order. For example, GetPremium is declared
        /// first but assigned eighth: Title, Coinz, Buy, PurchaseFailed,
        /// PurchaseFailedReceiptExhausted, PremiumUpgrade, PremiumUpgradeInfo, then GetPremium.
        /// </summary>
        public LocalizedString GetPremium { get; private set; }
        public LocalizedString UpgradeText { get; private set; }
        public LocalizedString PremiumUpgradeInfo { get; private set; }
        public LocalizedString PremiumUpgrade { get; private set; }
        public LocalizedString Title { get; private set; }
        public LocalizedString Coinz { get; private set; }
        public LocalizedString Buy { get; private set; }
        public LocalizedString PurchaseFailed { get; private set; }
        public LocalizedString PurchaseFailedReceiptExhausted { get; private set; }
    }

    /// <summary>
    /// Brand wrapper with four properties, built from PelleriaStringsBrand.
    /// </summary>
    public class PelleriaUiTextsBrand
    {
        public PelleriaUiTextsBrand(PelleriaStringsBrand strings)
        {
            ProductName = LocalizedString.FromString(strings.ProductName);
            CopyrightNotice = LocalizedString.FromString(strings.CopyrightNotice);
            PermissionToContactTerms = LocalizedString.FromString(strings.PermissionToContactTerms);
            PermissionToContactTermsTitle = LocalizedString.FromString(strings.PermissionToContactTermsTitle);
        }

        public LocalizedString ProductName { get; private set; }
        public LocalizedString CopyrightNotice { get; private set; }
        public LocalizedString PermissionToContactTerms { get; private set; }
        public LocalizedString PermissionToContactTermsTitle { get; private set; }
    }

    public class PelleriaUiTextsDialog
    {
        /// <summary>
        /// Reads five fields from PelleriaStringsDialog. A null argument throws before any label is
        /// set.
        /// </summary>
        public PelleriaUiTextsDialog(PelleriaStringsDialog strings)
        {
            Ok = LocalizedString.FromString(strings.Ok);
            Cancel = LocalizedString.FromString(strings.Cancel);
            Done = LocalizedString.FromString(strings.Done);
            Yes = LocalizedString.FromString(strings.Yes);
            No = LocalizedString.FromString(strings.No);
        }

        /// <summary>
        /// These five properties pair one to one with the five constructor lines. A sixth Dialog
        /// field would need both a property here and an assignment above.
        /// </summary>
        public LocalizedString Ok { get; private set; }
        public LocalizedString Cancel { get; private set; }
        public LocalizedString Done { get; private set; }
        public LocalizedString Yes { get; private set; }
        public LocalizedString No { get; private set; }
    }

    /// <summary>
    /// Game list wrapper with thirteen properties, built from a raw group of fourteen fields.
    /// YourTurn is the one raw field with no property here.
    /// </summary>
    public class PelleriaUiTextsGameList
    {
        /// <summary>
        /// Each assignment names its source field directly. A renamed field in
        /// PelleriaStringsGameList breaks the build here rather than failing silently.
        /// </summary>
        public PelleriaUiTextsGameList(PelleriaStringsGameList strings)
        {
            // WaitingForOpponent is the first field read, so a null strings argument throws here
            // and no property is set.
            WaitingForOpponent = LocalizedString.FromString(strings.WaitingForOpponent);
            PlayNow = LocalizedString.FromString(strings.PlayNow);
            OpponentRejectedInvite = LocalizedString.FromString(strings.OpponentRejectedInvite);
            Finished = LocalizedString.FromString(strings.Finished);
            RandomOpponent = LocalizedString.FromString(strings.RandomOpponent);
            ChallengeFriend = LocalizedString.FromString(strings.ChallengeFriend);
            ClickToStartGame = LocalizedString.FromString(strings.ClickToStartGame);
            SearchingForAnOpponent = LocalizedString.FromString(strings.SearchingForAnOpponent);
            AlreadyWaitingForGame = LocalizedString.FromString(strings.AlreadyWaitingForGame);
            OpponentReachedMaxGames = LocalizedString.FromString(strings.OpponentReachedMaxGames);
            YouReachedMaxGames = LocalizedString.FromString(strings.YouReachedMaxGames);
            RecentOpponentsHeader = LocalizedString.FromString(strings.RecentOpponentsHeader);
            // This line is last, matching the raw class where this field is last. Below, the same
            // property is declared first, which changes nothing because declaration order does not
            // affect assignment.
            AlreadyWaitingForGameWithOpponent = LocalizedString.FromString(strings.AlreadyWaitingForGameWithOpponent);
        }

        /// <summary>
        /// All thirteen properties are set only by the constructor above. A property added here
        /// without an assignment line keeps its default value for the life of the object.
        /// </summary>
        public LocalizedString AlreadyWaitingForGameWithOpponent { get; private set; }
        public LocalizedString RecentOpponentsHeader { get; private set; }
        public LocalizedString YouReachedMaxGames { get; private set; }
        public LocalizedString OpponentReachedMaxGames { get; private set; }
        public LocalizedString AlreadyWaitingForGame { get; private set; }
        public LocalizedString WaitingForOpponent { get; private set; }
        public LocalizedString SearchingForAnOpponent { get; private set; }
        public LocalizedString PlayNow { get; private set; }
        public LocalizedString OpponentRejectedInvite { get; private set; }
        public LocalizedString Finished { get; private set; }
        public LocalizedString RandomOpponent { get; private set; }
        public LocalizedString ChallengeFriend { get; private set; }
        public LocalizedString ClickToStartGame { get; private set; }
    }

    /// <summary>
    /// Arena wrapper, the largest here, with twenty-five properties, one per raw field.
    /// </summary>
    public class PelleriaUiTextsArena
    {
        /// <summary>
        /// Assignments follow the field order of PelleriaStringsArena, which makes a missing line
        /// easier to spot when the two are compared. A null argument throws on the first line.
        /// </summary>
        public PelleriaUiTextsArena(PelleriaStringsArena strings)
        {
            OpenLeaderboard = LocalizedString.FromString(strings.OpenLeaderboard);
            // TimeLeftFirstPart and TimeLeftSecondPart are separate raw fields and become separate
            // properties. Nothing in this class joins them, and the GamesPlayed and GamesWon pairs
            // below work the same way.
            TimeLeftFirstPart = LocalizedString.FromString(strings.TimeLeftFirstPart);
            TimeLeftSecondPart = LocalizedString.FromString(strings.TimeLeftSecondPart);
            GamesPlayedFirstPart = LocalizedString.FromString(strings.GamesPlayedFirstPart);
            GamesPlayedSecondPart = LocalizedString.FromString(strings.GamesPlayedSecondPart);
            GamesWonFirstPart = LocalizedString.FromString(strings.GamesWonFirstPart);
            GamesWonSecondPart = LocalizedString.FromString(strings.GamesWonSecondPart);
            StartGameButton = LocalizedString.FromString(strings.StartGameButton);
            SearchingForAnOpponent = LocalizedString.FromString(strings.SearchingForAnOpponent);
            HowToPlayTitle = LocalizedString.FromString(strings.HowToPlayTitle);
            HowToPlayText = LocalizedString.FromString(strings.HowToPlayText);
            RankExplanationTitle = LocalizedString.FromString(strings.RankExplanationTitle);
            RankExplanationText = LocalizedString.FromString(strings.RankExplanationText);
            CouldNotFindOpponentTitle = LocalizedString.FromString(strings.CouldNotFindOpponentTitle);
            CouldNotFindOpponentText = LocalizedString.FromString(strings.CouldNotFindOpponentText);
            GetReadyToPlay = LocalizedString.FromString(strings.GetReadyToPlay);
            GameStartsIn = LocalizedString.FromString(strings.GameStartsIn);
            // GameStartsIn and GameStartsInSeconds are likewise kept apart, each read from its own
            // field.
            GameStartsInSeconds = LocalizedString.FromString(strings.GameStartsInSeconds);
            RankTopPercent = LocalizedString.FromString(strings.RankTopPercent);
            VersusShort = LocalizedString.FromString(strings.VersusShort);
            EnterArenaPopupTitle = LocalizedString.FromString(strings.EnterArenaPopupTitle);
            EnterArenaPopupText = LocalizedString.FromString(strings.EnterArenaPopupText);
            EnterArenaPopupUseCoinzButton = LocalizedString.FromString(strings.EnterArenaPopupUseCoinzButton);
            EnterArenaPopupUpgradeButton = LocalizedString.FromString(strings.EnterArenaPopupUpgradeButton);
            NextChallengePopupDateLabel = LocalizedString.FromString(strings.NextChallengePopupDateLabel);
        }

        /// <summary>
        /// Properties are declared in the same order as the constructor lines and the raw fields.
        /// That makes a three-way comparison line by line possible when fields are added.
        /// </summary>
        public LocalizedString OpenLeaderboard { get; private set; }
        public LocalizedString TimeLeftFirstPart { get; private set; }
        public LocalizedString TimeLeftSecondPart { get; private set; }
        public LocalizedString GamesPlayedFirstPart { get; private set; }
        public LocalizedString GamesPlayedSecondPart { get; private set; }
        public LocalizedString GamesWonFirstPart { get; private set; }
        public LocalizedString GamesWonSecondPart { get; private set; }
        public LocalizedString StartGameButton { get; private set; }
        public LocalizedString SearchingForAnOpponent { get; private set; }
        public LocalizedString HowToPlayTitle { get; private set; }
        public LocalizedString HowToPlayText { get; private set; }
        public LocalizedString RankExplanationTitle { get; private set; }
        public LocalizedString RankExplanationText { get; private set; }
        public LocalizedString CouldNotFindOpponentTitle { get; private set; }
        public LocalizedString CouldNotFindOpponentText { get; private set; }
        public LocalizedString GetReadyToPlay { get; private set; }
        public LocalizedString GameStartsIn { get; private set; }
        public LocalizedString GameStartsInSeconds { get; private set; }
        public LocalizedString RankTopPercent { get; private set; }
        public LocalizedString VersusShort { get; private set; }
        public LocalizedString EnterArenaPopupTitle { get; private set; }
        public LocalizedString EnterArenaPopupText { get; private set; }
        public LocalizedString EnterArenaPopupUseCoinzButton { get; private set; }
        public LocalizedString EnterArenaPopupUpgradeButton { get; private set; }
        public LocalizedString NextChallengePopupDateLabel { get; private set; }
    }

    /// <summary>
    /// Find-opponent wrapper. It copies all eleven fields of PelleriaStringsFindOpponent, so unlike
    /// the game list, every raw entry in this group has a property.
    /// </summary>
    public class PelleriaUiTextsFindOpponent
    {
        /// <summary>
        /// A null strings argument throws at the read of strings.Title, before any property is set.
        /// </summary>
        public PelleriaUiTextsFindOpponent(PelleriaStringsFindOpponent strings)
        {
            Title = LocalizedString.FromString(strings.Title);
            SearchUsernameOrEmail = LocalizedString.FromString(strings.SearchUsernameOrEmail);
            SearchResult = LocalizedString.FromString(strings.SearchResult);
            InviteByFacebook = LocalizedString.FromString(strings.InviteByFacebook);
            InviteByEmail = LocalizedString.FromString(strings.InviteByEmail);
            InviteBySms = LocalizedString.FromString(strings.InviteBySms);
            InviteRandom = LocalizedString.FromString(strings.InviteRandom);
            // InviteMoreFriends is read after InviteRandom, although it is the fourth field in the
            // raw class. Each line reads its own field, so the order of these lines does not
            // change any result.
            InviteMoreFriends = LocalizedString.FromString(strings.InviteMoreFriends);
            Email = LocalizedString.FromString(strings.Email);
            Friends = LocalizedString.FromString(strings.Friends);
            RecentOpponents = LocalizedString.FromString(strings.RecentOpponents);
        }

        /// <summary>
        /// Declared in yet another order, with RecentOpponents first. The pairing of each property
        /// with its constructor line is by name only.
        /// </summary>
        public LocalizedString RecentOpponents { get; private set; }
        public LocalizedString Friends { get; private set; }
        public LocalizedString Email { get; private set; }
        public LocalizedString InviteMoreFriends { get; private set; }
        public LocalizedString Title { get; private set; }
        public LocalizedString SearchUsernameOrEmail { get; private set; }
        public LocalizedString SearchResult { get; private set; }
        public LocalizedString InviteByFacebook { get; private set; }
        public LocalizedString InviteByEmail { get; private set; }
        public LocalizedString InviteBySms { get; private set; }
        public LocalizedString InviteRandom { get; private set; }
    }
}
