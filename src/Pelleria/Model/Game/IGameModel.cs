/*
 * Models one game as seen by the local player: read-only state about players, question, grid,
 * image, rounds, topics and turn flags, commands that request moves, and many events. Move
 * commands such as SelectQuestion, GuessWord, SelectTopic and BuyHint return void. Their results
 * therefore come back only through events such as GuessResponseReady, QuestionAsked or the error
 * events. IsTutorial tells whether the game is the tutorial, which has its own overlay and
 * highlight events further down.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Localization.Text;
using Wellelor.Play.Net;
using Wellelor.Pelleria.Client.Model;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IGameModel
    {
        event Action NotAllowedToBuyLastLetter;
        event Action TutorialStarted;
        /// <summary>
        /// The two bool arguments are unnamed, so read the raising code before depending on their
        /// meaning.
        /// </summary>
        event Action<bool, bool> GameUpdated;

        event Action GameMoveTimedOut;

        event Action GameUpdatedIgnoreBadge;

        event Action TopicSelected;

        event Action<GuessVerdict, Score> GuessResponseReady;

        event Action<LocalizedString, int> NewRoundStarted;

        event Action<string> SecretWordChanged;
        
        event Action<int, LocalizedString> RoundStartedRefreshed;

        event Action ShowRoundSummary;

        event Action<GameResult> RevealImageThenShowRoundSummaryAndThenEndScreen;

        event Action<int> MeTopicSelected;

        event Action OutOfQuestionsError;

        event Action GuessInitiated;
        event Action<IQuestionModel> QuestionAsked;

        event Action<IQuestionModel> QuestionChanged;

        event Action OpponentSwitched;

        event Action<bool> AllowedToGuessChanged;

        event Action<Timestamp> LastUpdatedChanged;

        /// <summary>
        /// Error events carry no arguments and each failure kind has its own event, so a new
        /// failure kind needs a new event here and in every implementation.
        /// </summary>
        event Action PreparingRoundError;

        event Action NotEnoughCoinzError;

        event Action TileAlreadyRevealedError;

        event Action NotAllowedToGuessError;

        event Action ClearSelection;

        event Action NoMoreQuestionsButOpponentHaveQuestionsLeft;

        event Action OpponentAcceptedInvite;

        event Action OpponentRejectedInvite;

        event Action GameClosed;
        
        GameId GameId { get; }

        Timestamp LastUpdated { get; }

        bool IsMyTurnToInteractOrGameEnded { get; }
        
        bool IsMyTurnToInteract { get; }

        bool IsArenaGame { get; }

        IPlayerModel Me { get; }

        IOpponentPlayerModel Opponent { get; }

        IQuestionModel Question { get; }

        /// <summary>
        /// PlayingState is the enum phase, while GameState further down is a separate raw int.
        /// </summary>
        PlayingState PlayingState { get; }

        IImageInfoModel ImageInfo { get; }

        IGridModel Grid { get; }

        string GameLanguageCode { get; }

        bool IsNoMoreQuestionsButOpponentHaveQuestionsLeft { get; }

        float TimeLeftToChooseTopicPercent { get; }

        long StartCountDownTime { get; }

        void InitiateGuess();

        void CancelGuess();

        void SelectQuestion(TileReferenceModel reference);

        void UseLifeLine(string lifeline);

        void GuessWord(string guess);

        void QuestionDismissed();

        void SelectTopic(int answerIndex);

        void BuyHint(int index);
        
        void GiveUp();
        
        void GoToNextStepInTutorial();

        void QuitTutorialEarlyRequested();
        
        /// <summary>
        /// Events from here down to ShowGuessButtonInstruction are named for tutorial steps. The
        /// overlay events pass a TutorialString value to select the text shown.
        /// </summary>
        event Action<TutorialString, bool> ShowTutorialOverlay;
        
        event Action<TutorialString, bool> ReplaceTutorialOverlay;

        event Action ShowBoardInstruction;

        event Action<int, string, bool> RevealAndHightlightLetter;

        event Action ExplainTitle;

        event Action RemoveHightlightedLetter;
        
        event Action RemoveHightlightedTitle;

        event Action<int> ForceBuyingLetter;

        /// <summary>
        /// Four unnamed ints; check the raising code for their order before handling them.
        /// </summary>
        event Action<int, int, int, int> IncreaseAndHighligtCoinz;

        event Action RemoveCoinTutorial;

        event Action<TileReferenceModel> ShowOpponentOnTile;

        event Action ShowGuessButtonInstruction;

        event Action ClearGuessButtonInstruction;
        
        void FireAllTutorialEvents();

        event Action TutorialComplete;

        event Action AskIfReallySureToQuitTutorial;

        event Action IncorrectAnswerSelected;

        event Action<List<string>> ShowLanguageSelection;

        event Action TutorialGameUpdated;

        event Action MoveTimeoutUpdated;

        event Action ShowRejected;
        
        event Action ShowGivenUp;

        bool HasOpponent { get; }
        
        bool GameCanBeOpened { get; }

        bool IsBoardEnabled { get; }

        bool IsBeforeFirstRound { get; }
        
        void AcceptInvitation();

        /// <summary>
        /// Quitting the tutorial has two calls, QuitTutorialEarlyRequested and QuitTutorialEarly,
        /// next to the AskIfReallySureToQuitTutorial event; which call raises that event is left to
        /// the implementation.
        /// </summary>
        void QuitTutorialEarly();

        bool IsTutorial { get; }

        void DeclineInvitation();

        int RoundNumber { get; }
        int TotalNumberOfRounds { get; }
        List<string> KeyboardRows { get; }
        string SecretWord { get; }

        int CurrentRoundNumber { get; }

        LocalizedString CurrentTopic { get; }

        LocalizedString ImageTitle { get; }

        List<LocalizedString> TopicsChosen { get; }
        List<LocalizedString> TopicsToSelectNextRound { get; }

        bool AllowedToGuess { get; }

        bool HasStartedGuess { get; }
        bool IsPreparingRound { get; }

        bool IsMyTurn { get; }

        bool IsPlayingRound { get; }

        bool IsWaitingToSelectTile { get; }

        bool IsFinished { get; }
        bool IsRejected { get; }
        bool IsGivenUp { get; }
        
        bool IsActive { get; }

        bool IsWaitingForMeAcceptingInvitation { get; }

        long ElapsedTimeSinceUpdate { get; }

        void FetchTutorialData();
        /// <summary>
        /// An int state with no enum in this interface, kept apart from PlayingState.
        /// </summary>
        int GameState { get; }
        List<LocalizedString> GetTopicNames();

        void CloseGame();

        bool HaveQuestionsLeft { get; }

        /// <summary>
        /// Reads one char of the secret word by int index, alongside the whole SecretWord string
        /// and the SecretWordChanged event.
        /// </summary>
        char GetSecretWordLetter(int index);

        GameResult GetGameResult();

        /// <summary>
        /// Unlike the move commands, this one reports back through a string callback.
        /// </summary>
        void UploadScreenshot(FileParameter fileParameter, Action<string> callback);

        /// <summary>
        /// AdShown is the only void ad call; the two Should methods are plain bool queries.
        /// </summary>
        void AdShown();
        bool ShouldShowAdForCurrentRound();
        bool ShouldShowAdAfterGameEnded();
    }
}
