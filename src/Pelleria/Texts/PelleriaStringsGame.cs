/*
 * Holds the game screen texts as public string fields with no logic, so any field the loaded data
 * leaves out stays null. Several texts come in pairs, one ending in Singular, and the
 * GuessFeedbackCorrect group also has Title variants; nothing here picks between them or formats
 * them.
 */
namespace Wellelor.Pelleria.Texts
{
    /// <summary>
    /// Raw game screen texts. ScoreSummary is a format string: {0} = correct answers,
    /// {1} = total questions, {2} = minutes, {3} = seconds.
    /// </summary>
    public class PelleriaStringsGame
    {
        public string AlreadyOpen;
        public string SelectAnotherTile;
        public string StartHint;
        public string OutOfCoinzTitle;
        public string OutOfCoinzBuyMore;
        public string NoMoreQuestions;
        public string WaitingForOpponentToFinishTheRound;
        public string RoundStarting;
        public string RoundFinished;
        public string RoundFinishedWaitingForOpponent;
        public string RoundFinishedWaitingForOpponentSingular;
        public string WaitingForOpponentToFinishGuessingAndSelectingTopic;
        public string WaitingForOpponentToSelectTopic;
        public string You;
        public string AnsweredTooLate;
        public string GuessImage;
        public string PauseTime;
        public string FiftyFifty;
        public string NotEnoughCoinz;
        public string RevealedImageTitle;
        public string LearnMore;
        public string SelectTopic;
        public string GuessFeedbackCorrect;
        public string GuessFeedbackCorrectSingular;
        public string GuessFeedbackCorrectTitle;
        public string GuessFeedbackCorrectTitleSingular;
        public string GuessFeedbackInCorrect;
        public string GuessFeedbackTooLate;
        public string RoundSummary;
        public string GiveUp;
        public string ReallyGiveUp;
        public string Draw;
        public string YouLost;
        public string YouWon;
        public string OpponentRejectedMessage;
        public string OpponentGaveUpMessage;
        public string Rematch;
        public string NotAllowedToBuyLastLetter;
        public string ImageLoadingErrorTryLater;
        public string Share;
        public string Photo;
        public string License;
        public string Cropped;
        /// <summary>
        /// String.Format throws FormatException if it gets fewer than four arguments for these
        /// placeholders. With 7, 10, 2 and 5 the text reads 7 of 10 in two minutes five seconds,
        /// and {3} alone does not pad 5 to two digits.
        /// </summary>
        public string ScoreSummary;
    }
}
