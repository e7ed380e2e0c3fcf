/*
 * Describes one player in a game: score, selected tile, question counts, per-round results,
 * guessing state, profile and timeout data. Events report changes to the score, round results,
 * selection, guess timer and profile.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Localization.Text;
using Wellelor.Pelleria.Client.Model;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IPlayerModel
    {
        event Action<Score> ScoreChanged;
        
        event Action<int, RoundResultModel> RoundResultChanged;

        event Action<TileReferenceModel> TileSelected;

        event Action TileUnselected;

        event Action<float> GuessTimeToAnswerChanged;

        /// <summary>
        /// A profile change arrives as name, picture URL and an unnamed bool in one event.
        /// </summary>
        event Action<LocalizedString, Uri, bool> ProfileChanged;

        bool IsMe(UserId userId);

        Score Score { get; }

        bool FiftyFiftyAvailable { get; }

        bool Selection { get; }
        
        int SelectedRowIndex { get; }

        int SelectedColumnIndex { get; }

        int TotalCorrectAnswers { get; }

        List<RoundResultModel> CurrentRoundResults { get; }

        /// <summary>
        /// AllRoundResults is a string array, while CurrentRoundResults is a list of models.
        /// </summary>
        string[] AllRoundResults { get; }

        int GetCorrectGuessRound();

        bool HasGuessedCorrectly { get; }

        IProfilePictureModel Picture { get; }

        LocalizedString UsernameString { get; }

        bool HasSelected { get; }

        bool HasRejectedInvite { get; }

        /// <summary>
        /// NumberOfQuestionsLeft and QuestionsLeft are two separate ints; check which one an
        /// implementation updates before reading it.
        /// </summary>
        int NumberOfQuestionsLeft { get; }

        int QuestionsLeft { get; }

        UserId UserId { get; }
        
        bool IsGuessing { get; }

        /// <summary>
        /// Timeout data comes as a DateTime base and a long count, with no unit given by the type.
        /// </summary>
        DateTime TimeoutTimebase { get; }
        
        long TimeBeforeTimeout { get; }
    }
}
