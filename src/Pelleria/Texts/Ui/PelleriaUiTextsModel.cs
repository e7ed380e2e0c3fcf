/*
 * Turns the raw strings from the Pelleria string models into LocalizedString values for the game,
 * chat, settings, messages and invitation screens. Each wrapper class takes one strings object in
 * its constructor. Fixed texts are converted once, in the constructor, into properties with
 * private setters. Texts that need runtime values (score summary, app version, and the email and
 * SMS invitation title and body) are built on each call from a template held in a private field.
 * Those templates pass through string.Format or concatenation, so each template's numbered
 * placeholders must match the argument order its method supplies.
 */
using Wellelor.Play.Localization.Text;
using Wellelor.Pelleria.Model.Game;

namespace Wellelor.Pelleria.Texts.Ui
{
  /// <summary>
  /// Game-screen texts. Every property is assigned once in the constructor, and ScoreSummary
  /// formats its template on demand.
  /// </summary>
  public class PelleriaUiTextsGame
  {
    /// <summary>
    /// Kept so that ScoreSummary reads the ScoreSummary template when it is called, not when the
    /// object is built; later changes to this object show up in ScoreSummary but not in the
    /// properties already set.
    /// </summary>
    PelleriaStringsGame strings;

    /// <summary>
    /// The first member access on the argument is strings.AlreadyOpen, so a null argument throws a
    /// NullReferenceException there. That is after the field is set, but before any property is
    /// assigned.
    /// </summary>
    public PelleriaUiTextsGame(PelleriaStringsGame strings)
    {
      this.strings = strings;
      // Each property is filled from the matching field of the strings model through
      // LocalizedString.FromString; the order of these assignments does not matter because none
      // reads another.
      AlreadyOpen = LocalizedString.FromString(strings.AlreadyOpen);
      SelectAnotherTile = LocalizedString.FromString(strings.SelectAnotherTile);
      StartHint = LocalizedString.FromString(strings.StartHint);
      OutOfCoinzTitle = LocalizedString.FromString(strings.OutOfCoinzTitle);
      OutOfCoinzBuyMore = LocalizedString.FromString(strings.OutOfCoinzBuyMore);
      NoMoreQuestions = LocalizedString.FromString(strings.NoMoreQuestions);
      WaitingForOpponentToFinishTheRound = LocalizedString.FromString(strings.WaitingForOpponentToFinishTheRound);
      RoundStarting = LocalizedString.FromString(strings.RoundStarting);
      RoundFinished = LocalizedString.FromString(strings.RoundFinished);
      RoundFinishedWaitingForOpponent = LocalizedString.FromString(strings.RoundFinishedWaitingForOpponent);
      RoundFinishedWaitingForOpponentSingular = LocalizedString.FromString(strings.RoundFinishedWaitingForOpponentSingular);
      WaitingForOpponentToFinishGuessingAndSelectingTopic =
          LocalizedString.FromString(strings.WaitingForOpponentToFinishGuessingAndSelectingTopic);
      WaitingForOpponentToSelectTopic = LocalizedString.FromString(strings.WaitingForOpponentToSelectTopic);
      You = LocalizedString.FromString(strings.You);
      AnsweredTooLate = LocalizedString.FromString(strings.AnsweredTooLate);
      GuessImage = LocalizedString.FromString(strings.GuessImage);
      PauseTime = LocalizedString.FromString(strings.PauseTime);
      FiftyFifty = LocalizedString.FromString(strings.FiftyFifty);
      NotEnoughCoinz = LocalizedString.FromString(strings.NotEnoughCoinz);
      RevealedImageTitle = LocalizedString.FromString(strings.RevealedImageTitle);
      LearnMore = LocalizedString.FromString(strings.LearnMore);
      SelectTopic = LocalizedString.FromString(strings.SelectTopic);
      GuessFeedbackCorrect = LocalizedString.FromString(strings.GuessFeedbackCorrect);
      GuessFeedbackCorrectSingular = LocalizedString.FromString(strings.GuessFeedbackCorrectSingular);
      GuessFeedbackCorrectTitle = LocalizedString.FromString(strings.GuessFeedbackCorrectTitle);
      GuessFeedbackCorrectTitleSingular = LocalizedString.FromString(strings.GuessFeedbackCorrectTitleSingular);
      GuessFeedbackInCorrect = LocalizedString.FromString(strings.GuessFeedbackInCorrect);
      GuessFeedbackTooLate = LocalizedString.FromString(strings.GuessFeedbackTooLate);
      RoundSummary = LocalizedString.FromString(strings.RoundSummary);
      GiveUp = LocalizedString.FromString(strings.GiveUp);
      ReallyGiveUp = LocalizedString.FromString(strings.ReallyGiveUp);
      Draw = LocalizedString.FromString(strings.Draw);
      YouLost = LocalizedString.FromString(strings.YouLost);
      YouWon = LocalizedString.FromString(strings.YouWon);
      OpponentRejectedMessage = LocalizedString.FromString(strings.OpponentRejectedMessage);
      OpponentGaveUpMessage = LocalizedString.FromString(strings.OpponentGaveUpMessage);
      Rematch = LocalizedString.FromString(strings.Rematch);
      NotAllowedToBuyLastLetter = LocalizedString.FromString(strings.NotAllowedToBuyLastLetter);
      ImageLoadingErrorTryLater = LocalizedString.FromString(strings.ImageLoadingErrorTryLater);
      Share = LocalizedString.FromString(strings.Share);
      Photo = LocalizedString.FromString(strings.Photo);
      License = LocalizedString.FromString(strings.License);
      Cropped = LocalizedString.FromString(strings.Cropped);
    }

    /// <summary>
    /// These getters only return what the constructor stored. Nothing in this class reassigns them,
    /// so their values are fixed for the object's lifetime.
    /// </summary>
    public LocalizedString Share { get; private set; }
    public LocalizedString ImageLoadingErrorTryLater { get; private set; }
    public LocalizedString NotAllowedToBuyLastLetter { get; private set; }
    public LocalizedString Rematch { get; private set; }
    public LocalizedString OpponentRejectedMessage { get; private set; }
    public LocalizedString OpponentGaveUpMessage { get; private set; }
    public LocalizedString Draw { get; private set; }
    public LocalizedString YouLost { get; private set; }
    public LocalizedString Photo { get; private set; }
    public LocalizedString License { get; private set; }
    public LocalizedString YouWon { get; private set; }
    public LocalizedString GiveUp { get; private set; }
    public LocalizedString ReallyGiveUp { get; private set; }
    public LocalizedString AlreadyOpen { get; private set; }
    public LocalizedString Cropped { get; private set; }
    public LocalizedString SelectAnotherTile { get; private set; }
    public LocalizedString StartHint { get; private set; }
    public LocalizedString OutOfCoinzTitle { get; private set; }
    public LocalizedString OutOfCoinzBuyMore { get; private set; }
    public LocalizedString RoundSummary { get; private set; }
    public LocalizedString GuessFeedbackCorrectSingular { get; private set; }
    public LocalizedString GuessFeedbackCorrect { get; private set; }
    public LocalizedString GuessFeedbackCorrectTitleSingular { get; private set; }
    public LocalizedString GuessFeedbackCorrectTitle { get; private set; }
    public LocalizedString GuessFeedbackInCorrect { get; private set; }
    public LocalizedString GuessFeedbackTooLate { get; private set; }
    public LocalizedString RevealedImageTitle { get; private set; }
    public LocalizedString LearnMore { get; private set; }
    public LocalizedString NoMoreQuestions { get; private set; }
    public LocalizedString WaitingForOpponentToFinishTheRound { get; private set; }
    public LocalizedString RoundStarting { get; private set; }
    public LocalizedString RoundFinished { get; private set; }
    public LocalizedString RoundFinishedWaitingForOpponentSingular { get; private set; }
    public LocalizedString RoundFinishedWaitingForOpponent { get; private set; } 
    public LocalizedString WaitingForOpponentToFinishGuessingAndSelectingTopic { get; private set; }
    public LocalizedString WaitingForOpponentToSelectTopic { get; private set; }
    public LocalizedString SelectTopic { get; private set; }
    public LocalizedString You { get; private set; }
    public LocalizedString AnsweredTooLate { get; private set; }
    public LocalizedString GuessImage { get; private set; }
    public LocalizedString PauseTime { get; private set; }
    public LocalizedString FiftyFifty { get; private set; }
    public LocalizedString NotEnoughCoinz { get; private set; }

    /// <summary>
    /// No range checks are made, so values such as correctQuestions greater than totalQuestions, or
    /// negative minutes, are formatted as given.
    /// </summary>
    public LocalizedString ScoreSummary(int correctQuestions, int totalQuestions,
        int minutes, int seconds)
    {
      // Placeholder indexes map as {0} correctQuestions, {1} totalQuestions, {2} minutes, {3}
      // seconds; a template such as "{0}/{1} in {2}:{3:00}" with 7, 10, 2, 5 yields "7/10 in
      // 2:05", while a plain {3} would give "5". A template that names an index above 3 makes
      // string.Format throw a FormatException, and unused arguments are ignored. Numbers are
      // formatted with the current culture.
      return LocalizedString.FromString(string.Format(strings.ScoreSummary,
          correctQuestions, totalQuestions, minutes, seconds));
    }
  }

  /// <summary>
  /// Chat-screen texts, all fixed at construction; unlike the game wrapper it exposes no formatted
  /// methods.
  /// </summary>
  public class PelleriaUiTextsChat
  {
    PelleriaStringsChat strings;

    /// <summary>
    /// A null argument throws a NullReferenceException at the first strings read, so no property is
    /// left half-initialised in a usable object.
    /// </summary>
    public PelleriaUiTextsChat(PelleriaStringsChat strings)
    {
      this.strings = strings;

      // Each chat text is wrapped once here; the property setters are private, so this constructor
      // is the only place they change.
      Block = LocalizedString.FromString(strings.Block);
      Unblock = LocalizedString.FromString(strings.Unblock);
      DeleteConversation = LocalizedString.FromString(strings.DeleteConversation);
      NewChat = LocalizedString.FromString(strings.NewChat);
      WriteMessage = LocalizedString.FromString(strings.WriteMessage);
      Chat = LocalizedString.FromString(strings.Chat);
      ChatIsDisabledMessage = LocalizedString.FromString(strings.ChatIsDisabledMessage);
      Yesterday = LocalizedString.FromString(strings.Yesterday);
      Today = LocalizedString.FromString(strings.Today);
      NewChatMessage = LocalizedString.FromString(strings.NewChatMessage);
      Blocked = LocalizedString.FromString(strings.Blocked);
    }

    /// <summary>
    /// These values reflect the strings object as it was when the constructor ran.
    /// </summary>
    public LocalizedString Chat { get; private set; }
    public LocalizedString NewChatMessage { get; private set; }
    public LocalizedString ChatIsDisabledMessage { get; private set; }
    public LocalizedString Yesterday { get; private set; }
    public LocalizedString Today { get; private set; }
    public LocalizedString Block { get; private set; }
    public LocalizedString Blocked { get; private set; }
    public LocalizedString Unblock { get; private set; }
    public LocalizedString DeleteConversation { get; private set; }
    public LocalizedString NewChat { get; private set; }
    public LocalizedString WriteMessage { get; private set; }
  }

  /// <summary>
  /// Settings-screen texts: fixed labels are wrapped in the constructor, and AppVersion combines a
  /// label with a version passed in at call time.
  /// </summary>
  public class PelleriaUiTextsSettings
  {
    /// <summary>
    /// Read again by AppVersion on each call, so that method follows the current AppVersion label
    /// rather than a copy taken at construction.
    /// </summary>
    private PelleriaStringsSettings strings;

    /// <summary>
    /// Notification titles and the On, Off and Sound labels are assigned last in this body, but
    /// nothing depends on that order.
    /// </summary>
    public PelleriaUiTextsSettings(PelleriaStringsSettings strings)
    {
      this.strings = strings;

      // Each assignment mirrors the field of the same name on the strings model; adding a new text
      // means adding both a property and a line here, or the property stays null.
      Title = LocalizedString.FromString(strings.Title);
      PremiumAccount = LocalizedString.FromString(strings.PremiumAccount);
      ConnectWithFacebook = LocalizedString.FromString(strings.ConnectWithFacebook);
      UpgradeToPremium = LocalizedString.FromString(strings.UpgradeToPremium);
      RestorePurchases = LocalizedString.FromString(strings.RestorePurchases);
      EmailAddress = LocalizedString.FromString(strings.EmailAddress);
      Password = LocalizedString.FromString(strings.Password);
      QuestionLanguage = LocalizedString.FromString(strings.QuestionLanguage);
      FacebookUser = LocalizedString.FromString(strings.FacebookUser);
      LogOut = LocalizedString.FromString(strings.LogOut);
      EmailNotVerified = LocalizedString.FromString(strings.EmailNotVerified);
      PasswordNotSet = LocalizedString.FromString(strings.PasswordNotSet);
      FacebookConnected = LocalizedString.FromString(strings.FacebookConnected);
      FacebookNotConnected = LocalizedString.FromString(strings.FacebookNotConnected);
      NewPassword = LocalizedString.FromString(strings.NewPassword);
      RepeatNewPassword = LocalizedString.FromString(strings.RepeatNewPassword);
      ChangePassword = LocalizedString.FromString(strings.ChangePassword);
      PasswordsDoNotMatch = LocalizedString.FromString(strings.PasswordsDoNotMatch);
      SavePassword = LocalizedString.FromString(strings.SavePassword);
      ConnectedToFacebook = LocalizedString.FromString(strings.ConnectedToFacebook);
      NotConnectedToFacebook = LocalizedString.FromString(strings.NotConnectedToFacebook);
      DisconnectFacebook = LocalizedString.FromString(strings.DisconnectFacebook);
      ConnectFacebook = LocalizedString.FromString(strings.ConnectFacebook);
      FacebookAlreadyConnectedWithDifferentAccount = LocalizedString.FromString(strings.FacebookAlreadyConnectedWithDifferentAccount);
      ProfileImageTooSmallTitle = LocalizedString.FromString(strings.ProfileImageTooSmallTitle);
      ProfileImageTooSmallMessage = LocalizedString.FromString(strings.ProfileImageTooSmallMessage);
      ChangeEmail = LocalizedString.FromString(strings.ChangeEmail);
      LogOutWillLooseYourAccount = LocalizedString.FromString(strings.LogOutWillLooseYourAccount);
      LogOutWithNoVerifiedEmail = LocalizedString.FromString(strings.LogOutWithNoVerifiedEmail);
      AreYouSureYouWantToLogOut = LocalizedString.FromString(strings.AreYouSureYouWantToLogOut);
      ChangeEmailTitle = LocalizedString.FromString(strings.ChangeEmailTitle);
      SaveEmail = LocalizedString.FromString(strings.SaveEmail);
      EnterEmail = LocalizedString.FromString(strings.EnterEmail);
      EmailVerificationInfo = LocalizedString.FromString(strings.EmailVerificationInfo);
      TouchToChangeEmail = LocalizedString.FromString(strings.TouchToChangeEmail);
      ResendEmailVerification = LocalizedString.FromString(strings.ResendEmailVerification);
      EmailNotSet = LocalizedString.FromString(strings.EmailNotSet);
      ChangeQuestionLanguageTitle = LocalizedString.FromString(strings.ChangeQuestionLanguageTitle);
      EmailNotVerifiedOption = LocalizedString.FromString(strings.EmailNotVerifiedOption);
      On = LocalizedString.FromString(strings.On);
      Off = LocalizedString.FromString(strings.Off);
      Sound = LocalizedString.FromString(strings.Sound); 
      NotificationSettingsTitle = LocalizedString.FromString(strings.NotificationSettingsTitle);
      NotificationsEnabledTitle = LocalizedString.FromString(strings.NotificationsEnabledTitle);
      NotificationSoundTitle = LocalizedString.FromString(strings.NotificationSoundTitle);
      NotificationLEDTitle = LocalizedString.FromString(strings.NotificationLEDTitle);
      NotificationVibrationTitle = LocalizedString.FromString(strings.NotificationVibrationTitle);
    }

    /// <summary>
    /// All getters below return the values stored by the constructor; AppVersion is the only member
    /// that builds its text at call time.
    /// </summary>
    public LocalizedString On { get; private set; }
    public LocalizedString Off { get; private set; }
    public LocalizedString Sound { get; private set; }
    public LocalizedString Title { get; private set; }
    public LocalizedString PremiumAccount { get; private set; }
    public LocalizedString ConnectWithFacebook { get; private set; }
    public LocalizedString UpgradeToPremium { get; private set; }
    public LocalizedString RestorePurchases { get; private set; }
    public LocalizedString EmailAddress { get; private set; }
    public LocalizedString Password { get; private set; }
    public LocalizedString QuestionLanguage { get; private set; }
    public LocalizedString FacebookUser { get; private set; }
    public LocalizedString LogOut { get; private set; }
    public LocalizedString EmailNotVerified { get; private set; }
    public LocalizedString PasswordNotSet { get; private set; }
    public LocalizedString FacebookConnected { get; private set; }
    public LocalizedString FacebookNotConnected { get; private set; }
    public LocalizedString NewPassword { get; private set; }
    public LocalizedString RepeatNewPassword { get; private set; }
    public LocalizedString ChangePassword { get; private set; }
    public LocalizedString PasswordsDoNotMatch { get; private set; }
    public LocalizedString SavePassword { get; private set; }
    public LocalizedString ConnectedToFacebook { get; private set; }
    public LocalizedString NotConnectedToFacebook { get; private set; }
    public LocalizedString DisconnectFacebook { get; private set; }
    public LocalizedString ConnectFacebook { get; private set; }
    public LocalizedString FacebookAlreadyConnectedWithDifferentAccount { get; private set; }
    public LocalizedString ProfileImageTooSmallTitle { get; private set; }
    public LocalizedString ProfileImageTooSmallMessage { get; private set; }
    public LocalizedString ChangeEmail { get; private set; }
    public LocalizedString LogOutWillLooseYourAccount { get; private set; }
    public LocalizedString LogOutWithNoVerifiedEmail { get; private set; }
    public LocalizedString AreYouSureYouWantToLogOut { get; private set; }
    public LocalizedString ChangeEmailTitle { get; private set; }
    public LocalizedString SaveEmail { get; private set; }
    public LocalizedString EnterEmail { get; private set; }
    public LocalizedString EmailVerificationInfo { get; private set; }
    public LocalizedString TouchToChangeEmail { get; private set; }
    public LocalizedString ResendEmailVerification { get; private set; }
    public LocalizedString EmailNotSet { get; private set; }
    public LocalizedString ChangeQuestionLanguageTitle { get; private set; }
    public LocalizedString EmailNotVerifiedOption { get; private set; }

    /// <summary>
    /// Joins the label and the version with one space, using plain concatenation, not a format
    /// template.
    /// </summary>
    public LocalizedString AppVersion(string appVersion)
    {
      // With a label "Version" and appVersion "1.4.2" this gives "Version 1.4.2". A null
      // appVersion is treated as empty by string concatenation, giving "Version " with a trailing
      // space, and a null label likewise leaves just " 1.4.2".
      return LocalizedString.FromString(strings.AppVersion + " " + appVersion);
    }

    /// <summary>
    /// Notification titles are set in the constructor like the other settings labels, even though
    /// they are declared after AppVersion.
    /// </summary>
    public LocalizedString NotificationSettingsTitle { get; private set; }
    public LocalizedString NotificationsEnabledTitle { get; private set; }
    public LocalizedString NotificationSoundTitle { get; private set; }
    public LocalizedString NotificationLEDTitle { get; private set; }
    public LocalizedString NotificationVibrationTitle { get; private set; }

  }

  /// <summary>
  /// Messages-screen texts; only a title is exposed, converted once in the constructor.
  /// </summary>
  public class PelleriaUiTextsMessages
  {
    private PelleriaStringsMessages strings;

    /// <summary>
    /// Reads strings.Title immediately, so a null argument throws a NullReferenceException here.
    /// </summary>
    public PelleriaUiTextsMessages(PelleriaStringsMessages strings)
    {
      this.strings = strings;

      Title = LocalizedString.FromString(strings.Title);
    }

    public LocalizedString Title { get; private set; }
  }

  /// <summary>
  /// Invitation texts. This wrapper keeps no reference to its strings object, so all five texts are
  /// fixed once the constructor finishes.
  /// </summary>
  public class PelleriaUiTextsInvitation
  {
    /// <summary>
    /// Every text is read from the argument here, and later changes to that object do not reach
    /// these properties.
    /// </summary>
    public PelleriaUiTextsInvitation(PelleriaStringsInvitation strings)
    {
      YouHaveBeenChallengedBy = LocalizedString.FromString(strings.YouHaveBeenChallengedBy);
      YouHaveBeenChallengedByIn = LocalizedString.FromString(strings.YouHaveBeenChallengedByIn);
      Challenge = LocalizedString.FromString(strings.Challenge);
      Decline = LocalizedString.FromString(strings.Decline);
      Accept = LocalizedString.FromString(strings.Accept);
    }

    /// <summary>
    /// The ByIn variant sits beside the plain one, so callers choose between the two properties;
    /// this class does not pick one for them.
    /// </summary>
    public LocalizedString YouHaveBeenChallengedBy { get; private set; }
    public LocalizedString YouHaveBeenChallengedByIn { get; private set; }
    public LocalizedString Challenge { get; private set; }
    public LocalizedString Decline { get; private set; }
    public LocalizedString Accept { get; private set; }
  }

  /// <summary>
  /// Email invitation texts; both are templates formatted on each call, and nothing is converted in
  /// the constructor.
  /// </summary>
  public class PelleriaUiTextsEmailInvitation
  {
    private PelleriaStringsEmailInvitation strings;

    /// <summary>
    /// Only stores the argument, so a null strings object is not detected until Title or Body runs.
    /// </summary>
    public PelleriaUiTextsEmailInvitation(PelleriaStringsEmailInvitation strings)
    {
      this.strings = strings;
    }

    /// <summary>
    /// The product name fills placeholder {0} of the Title template; a template with a higher index
    /// makes string.Format throw a FormatException.
    /// </summary>
    public LocalizedString Title(string productName)
    {
      return Format(strings.Title, productName);
    }

    /// <summary>
    /// Placeholder order for the Body template: {0} product name, {1} web page URL, {2} the
    /// sender's raw user name.
    /// </summary>
    public LocalizedString Body(Username myUserName, string productName, string webpageUrl)
    {
      // The user name is passed as its Raw value, so the template receives that value, not the
      // Username object itself. With a body template "Join me on {0} at {1} – {2}", the arguments
      // fill the placeholders in that order.
      return Format(strings.Body, productName, webpageUrl, myUserName.Raw);
    }

    /// <summary>
    /// A shared helper that forwards its params array straight to string.Format and wraps the
    /// result. Extra arguments are ignored, and a null format makes string.Format throw an
    /// ArgumentNullException.
    /// </summary>
    private LocalizedString Format(string format, params object[] objects)
    {
      // Formatting uses the current culture, which matters only for arguments that are not
      // strings.
      return LocalizedString.FromString(string.Format(format, objects));
    }
  }

  /// <summary>
  /// SMS invitation text; it uses the same argument order as the email Body, but reads the template
  /// from the SMS strings model.
  /// </summary>
  public class PelleriaUiTextsSmsInvitation
  {
    private PelleriaStringsSmsInvitation strings;

    /// <summary>
    /// Like the email wrapper, this only stores the argument, so problems with it appear when Body
    /// is first called.
    /// </summary>
    public PelleriaUiTextsSmsInvitation(PelleriaStringsSmsInvitation strings)
    {
      this.strings = strings;
    }

    /// <summary>
    /// The SMS Body template must use {0} product name, {1} web page URL and {2} raw user name, in
    /// the same order as the email Body.
    /// </summary>
    public LocalizedString Body(Username myUserName, string productName, string webpageUrl)
    {
      // Reads strings.Body on each call, so the current template is used every time.
      return Format(strings.Body, productName, webpageUrl, myUserName.Raw);
    }

    /// <summary>
    /// Same behaviour as the email wrapper's helper: the arguments are placed into the template by
    /// index, and the result is wrapped in a LocalizedString.
    /// </summary>
    private LocalizedString Format(string format, params object[] objects)
    {
      return LocalizedString.FromString(string.Format(format, objects));
    }
  }
}
