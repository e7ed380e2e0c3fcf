/*
 * Holds the fixed data for a tutorial game: free coinz, the secret word with hint and
 * forced-letter indexes, picture and keyboard setup, and grid size. Each question's topic, text,
 * alternatives and correct answer are looked up by question number, and IsSet tells whether the
 * data has been filled. The same file declares the enums shared by the game models, whose integer
 * values matter wherever they are stored or compared.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Pelleria.Model.Game
{
    public interface ITutorialDataModel
    {
        Coinz NumberOfFreeCoinz { get; }
        string SecretWord { get; }
        int SecretWordHintIndex { get; }
        int ForcedLetterToBuyIndex { get; }
        
        Uri ImageUrl { get; }
        string PictureHeader { get; }
        List<string> KeyboardSetup { get; }
        int GridRows { get; }
        int GridCols { get; }
        int ImageWidth { get; }
        int ImageHeight { get; }
        
        /// <summary>
        /// Question lookups take an int question number whose valid range is not fixed by the type.
        /// </summary>
        string QuestionTopic(int questionNumber);
        string QuestionText(int questionNumber);
        List<string> QuestionAlternatives(int questionNumber);
        int GetCorrectAnswerIndex(int questionNumber);

        bool IsSet { get; }
    }

    /// <summary>
    /// Values are implicit from 0 in declaration order, so RoundStart is 0 and GivenUp is 10;
    /// reordering the members changes any stored or compared integer.
    /// </summary>
    public enum PlayingState
    {
        RoundStart,
        Nothing,
        ShowRoundSummary,
        MeSelectTopic,
        OpponentSelectingTopicToStartGame,
        OpponentSelectTopic,
        MeGuessingWord,
        MeQuestionAsked,
        EndSummary,
        Rejected,
        GivenUp
    }

    /// <summary>
    /// Explicit values keep these codes stable if the members are reordered.
    /// </summary>
    public enum GuessVerdict
    {
        Correct=0, TooLate=1, Incorrect=2
    }

    public enum GameResult
    {
        PlayerWon=0, Draw=1, OpponentWon=2
    }
    
    public enum TutorialString 
    { 
        ExplainingCoinz, 
        ExplainingGuess, 
        TutorialWelcome, 
        FirstQuestionAnswered, 
        Hint, 
        FirstQuestionSelected, 
        TutorialComplete, 
        ExplainingOpponent, 
        ExplainingTitle,
        SelectLanguage,
        ClickBuyLetter
    }

    /// <summary>
    /// Values run from 0 to 14 in declaration order, and Unknown is set to 15, one past
    /// GameTimedout; inserting a member before it would give the last implicit member 15 as well, a
    /// duplicate of Unknown.
    /// </summary>
    public enum GameEventType
    {
        GridTileRevealed,
        GameStarted,
        OpponentSelectedQuestion,
        OpponentAnsweredQuestion,
        OpponentStartedGuessing,
        OpponentFinishedGuessing,
        NewRoundStarted,
        OpponentAcceptedInvite,
        OpponentRejectedInvite,
        GameClosed,
        CoinzChanged,
        OpponentGaveUp,
        ArenaGameStarted,
        ArenaRankChanged,
        GameTimedout,
        Unknown = 15
    }
}
