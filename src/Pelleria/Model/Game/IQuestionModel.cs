/*
 * Describes one question: title, text, answer alternatives, a bonus, a timer and an info state. It
 * is answered through AnswerQuestion, and the results come back through events. The answer and
 * timer events use named delegate types declared below, so their parameter names document each
 * value.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Localization.Text;
using Wellelor.Pelleria.Protocol.Api.Game;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IQuestionModel : IDisposable
    {
        event QuestionAnsweredEventHandler QuestionAnswered;

        event QuestionAnsweredWithErrorEventHandler QuestionAnsweredError;

        event QuestionTimeToAnswerChangedEventHandler QuestionTimeToAnswerChanged;

        event Action<BonusDTO> QuestionWithBonusAnsweredCorrect;

        event Action<List<AnswerAlternativeModel>> AnswerAlternativesChanged;
        event Action IncorrectAnswerSelected;
        event Action<QuestionInfoState> QuestionInfoStateChanged;
        event Action<Coinz> CoinzUpdated;

        void AnswerQuestion(int answerIndex);
        
        BonusDTO Bonus { get; }

        float TimeLeftToAnswerInPercent { get; }

        LocalizedString Title { get; }

        LocalizedString Text { get; }

        List<AnswerAlternativeModel> AnswerAlternatives { get; }

        int SelectedAnswerIndex { get; }

        QuestionInfoState InfoState { get; }

        bool IsAsked { get; }

        int CorrectAnswer { get; }
    }

    public delegate void QuestionAnsweredWithErrorEventHandler();

    /// <summary>
    /// Reports an answer with each index as an int plus the updated GameDTO; verdictCode is an int,
    /// not the GuessVerdict enum.
    /// </summary>
    public delegate void QuestionAnsweredEventHandler(int verdictCode, int givenAnswerIndex, int correctAnswerIndex, int opponentAnswer, GameDTO gameDTO);

    /// <summary>
    /// Passes the remaining time as a float with a paused flag, so listeners can stop a countdown
    /// without losing the value.
    /// </summary>
    public delegate void QuestionTimeToAnswerChangedEventHandler(float timeLeft, bool paused);

    /// <summary>
    /// Values are implicit, Nothing = 0 and NotEnoughCoinz = 1, so adding a member at the top would
    /// shift them.
    /// </summary>
    public enum QuestionInfoState
    {
        Nothing,
        NotEnoughCoinz
    }
}
