/*
 * Read-only palette of named colors, plus one texture, for the UI. Members are grouped by screen
 * area or widget, such as the game list, buttons, text inputs, letter tiles, question answering,
 * results and chat. There are no setters, so an implementation fixes every value.
 */
namespace Wellelor.Pelleria.UI
{
	public interface ISkin
	{
		/// <summary>
		/// Game list colors, including separate button colors for your turn and not your turn, plus
		/// invite-button colors.
		/// </summary>
		IColor GameListGreyButton { get; }
		IColor GameListBackgroundColor { get; }
		IColor TabBarBackgroundColor { get; }
		IColor WelcomeScreenBackgroundColor1 { get; }
		IColor WelcomeScreenBackgroundColor2 { get; }
		IColor GameListYourTurnButton { get; }
		IColor GameListNotYourTurnButton { get; }
		IColor GameImageBackground { get; }
		IColor FacebookButton { get; }
        IColor SmsInviteButton { get; }
        IColor EmailInviteButton { get; }

		/// <summary>
		/// General brand colors, ranked primary to quaternary, with a disabled variant only for
		/// primary.
		/// </summary>
		IColor DarkAccentColor { get; }
		IColor PrimaryColor { get; }
		IColor SecondaryColor { get; }
		IColor TertiaryColor { get; }
		IColor QuaternaryColor { get; }
		IColor PrimaryColorDisabled { get; }

		/// <summary>
		/// Board colors for enabled, disabled and background use.
		/// </summary>
		IColor BoardColor { get; }
		IColor BoardDisabledColor { get; }
		IColor BoardBackgroundColor { get; }

		IColor GuessButton { get; }
		IColor GuessButtonOutlineColor { get; }

		/// <summary>
		/// Each button family below comes in threes: fill, outline and text color. These match the
		/// IButton setters SetFillColor, SetOutlineColor and SetTextColor.
		/// </summary>
		IColor PrimaryButtonColor { get; }
		IColor PrimaryButtonOutlineColor { get; }
		IColor PrimaryButtonTextColor { get; }

		IColor SecondaryButtonColor { get; }
		IColor SecondaryButtonOutlineColor { get; }
		IColor SecondaryButtonTextColor { get; }

		IColor GenericPrimaryButtonColor { get; }
		IColor GenericPrimaryButtonOutlineColor { get; }
		IColor GenericPrimaryButtonTextColor { get; }

		IColor GenericSecondaryButtonColor { get; }
		IColor GenericSecondaryButtonOutlineColor { get; }
		IColor GenericSecondaryButtonTextColor { get; }

        IColor TermsTextColor { get; }

		IColor PositiveButton { get; }

		/// <summary>
		/// Text input colors: background and text pairs for the error, verified and plain states,
		/// plus the hint color and clear-button image colors for the normal and error cases.
		/// </summary>
		IColor TextInputErrorBackgroundColor { get; }
		IColor TextInputErrorTextColor { get; }
		IColor TextInputVerifiedBackgroundColor { get; }
		IColor TextInputVerifiedTextColor { get; }
		IColor TextInputBackgroundColor { get; }
		IColor TextInputTextColor { get; }
		IColor TextInputHintColor { get; }
		IColor TextInputClearInputImageColor { get; }
		IColor TextInputClearInputErrorImageColor { get; }

		/// <summary>
		/// Text and header colors follow the same primary, secondary and generic naming.
		/// </summary>
		IColor PrimaryTextColor { get; }
		IColor SecondaryTextColor { get; }

		IColor PrimaryHeaderColor { get; }
		IColor GenericHeaderColor { get; }

		IColor BadgeColor { get; }

		/// <summary>
		/// Invite screen and popup background colors.
		/// </summary>
		IColor InviteOpponentBackground1 { get; }
		IColor InviteOpponentBackground2 { get; }
		IColor PopupBackground { get; }
		IColor InviteOpponentBottomBackground { get; }

		IColor PluppsYou { get; }

		IColor SecondaryHeaderColor { get; }

		IColor PrimaryHeaderButtonColor { get; }

		IColor GameViewBackgroundColor { get; }

		/// <summary>
		/// Letter-tile colors, split by whether the letter is revealed, whether a guess is in
		/// progress, and whether it has been typed. Background, text and outline variants are
		/// separate members.
		/// </summary>
		IColor RevealedNotGuessingLetterBackgroundColor { get; }
		IColor NotRevealedNotGuessingLetterBackgroundColor { get; }
		IColor NotRevealedLetterBackgroundColor { get; }

		IColor GuessWordCoinOutlineColor { get; }
		IColor GuessWordCoinColor { get; }

		IColor RevealedNotGuessingLetterTextColor { get; }
		IColor NotRevealedLetterGuessingBackgroundColor { get; }

		IColor BuyLetterTextColor { get; }
		IColor BuyLetterCoinTintColor { get; }

		/// <summary>
		/// Colors for typing a guess: the cursor, typed letters, outlines before and after entry,
		/// and disabled letters.
		/// </summary>
		IColor CursorColor { get; }
		IColor TypedLetterTextColor { get; }
		IColor TypedLetterBackgroundColor { get; }
		IColor NotRevealedTypedLetterBackgroundColor { get; }
		IColor RevealedGuessingNotTypedLetterTextColor { get; }
		IColor RevealedGuessingLetterBackgroundColor { get; }
		IColor AlreadySetLetterOutlineColor { get; }
		IColor LetterNotYetEnteredOutlineColor { get; }
		IColor LetterEnteredOutlineColor { get; }
		IColor LetterDisabledBackgroundColor { get; }
		IColor LetterDisabledTextColor { get; }

		/// <summary>
		/// Text and background colors for a correctly guessed word.
		/// </summary>
		IColor GuessedCorrectTextColor { get; }
		IColor GuessedCorrectBackgroundColor { get; }

		/// <summary>
		/// Answer timer colors for three cases: plenty of time left, time stopped, and short time
		/// left.
		/// </summary>
		IColor AnswerQuestionPlentyTimeLeftColor { get; }
		IColor AnswerQuestionTimeStoppedColor { get; }
		IColor AnswerQuestionShortTimeLeftColor { get; }

		/// <summary>
		/// Answer option colors for enabled, disabled, selected and disabled-text states. The
		/// correct and incorrect colors follow.
		/// </summary>
		IColor AnswerQuestionEnabledColor { get; }
		IColor AnswerQuestionDisabledColor { get; }
		IColor AnswerQuestionSelectedAnswerColor { get; }
		IColor AnswerQuestionDisabledTextColor { get; }

		IColor AnswerQuestionCorrectColor { get; }
		IColor AnswerQuestionIncorrectColor { get; }

		/// <summary>
		/// Bonus colors for image, outline and background.
		/// </summary>
		IColor BonusImageColor { get; }
		IColor BonusOutlineColor { get; }
		IColor BonusBackgroundColor { get; }

		/// <summary>
		/// Colors that tell the player and the opponent apart.
		/// </summary>
		IColor PlayerColor { get; }
		IColor OpponentColor { get; }

		IColor ClearColor { get; }
		IColor BlackTextColor { get; }
		IColor BoardLogo { get; }

		/// <summary>
		/// Result and loading colors: lost, won and draw, a lost background, and two loading
		/// background colors.
		/// </summary>
		IColor YouLostColor { get; }
		IColor LoadingBackgroundColor1 { get; }
		IColor LoadingBackgroundColor2 { get; }
		IColor YouWonColor { get; }
		IColor DrawColor { get; }
		IColor YouLostBackgroundColor { get; }
		IColor SettingsOptionBackgroundColor { get; }
        IColor NonEditableTextFieldBackgroundColor { get; }
        /// <summary>
        /// Announcement and chat list items each have a normal background and a highlight
        /// background.
        /// </summary>
        IColor AnnouncementHeaderColor { get; }
        IColor AnnouncementItemNormalBackgroundColor { get; }
        IColor AnnouncementItemHilightBackgroundColor { get; }
        IColor ChatItemNormalBackgroundColor { get; }
        IColor ChatItemHighlightBackgroundColor { get; }

        /// <summary>
        /// The only member that is not a color: a texture, typed as ITexture just as
        /// IButton.SetImage expects.
        /// </summary>
        ITexture StandardButtonImage { get; }

        IColor CircularButtonOutlineColor { get; }
	}
}
