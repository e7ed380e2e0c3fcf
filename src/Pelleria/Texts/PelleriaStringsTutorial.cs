/*
 * Public string fields for the tutorial with no logic; unset fields stay null. TutorialComplete
 * and TutorialCompleteLoggedIn are two variants of the closing text, and SkipTutorialDialogTitle
 * and SkipTutorialDialogMessage make up one dialog; nothing here chooses among them.
 */
namespace Wellelor.Pelleria.Texts
{
    /// <summary>
    /// Raw tutorial texts.
    /// </summary>
    public class PelleriaStringsTutorial
    {
        public string Opponent;
        public string ExplainingTitle;
        public string ExplainingCoinz;
        public string ExplainingGuess;
        public string TutorialWelcome;
        public string FirstQuestionAnswered;
        public string Hint;
        public string FirstQuestionSelected;
        public string SkipTutorialDialogTitle;
        public string SkipTutorialDialogMessage;
        public string TutorialComplete;
        public string TutorialCompleteLoggedIn;
        public string ExplainingOpponent;
        public string Skip;
        public string ClickBuyLetter;
        public string SelectLanguage;
    }
}
