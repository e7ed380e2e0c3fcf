/*
 * Implements IQuestionModel with fixed neutral values: no time left, no alternatives, not asked,
 * info state Nothing and a default BonusDTO. This class never raises any of its events,
 * CancelQuestion and Dispose do nothing, and AnswerQuestion throws. Code holding it can read
 * properties freely but must not submit an answer.
 */
using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Protocol.Api.Game;
using Wellelor.Play.Localization.Text;

namespace Wellelor.Pelleria.Model.Game.Null
{
    public class NullQuestionModel : IQuestionModel, IDisposable
    {
        public NullQuestionModel ()
        {
        }

        public event QuestionAnsweredEventHandler QuestionAnswered;
        public event QuestionAnsweredWithErrorEventHandler QuestionAnsweredError;
        public event QuestionTimeToAnswerChangedEventHandler QuestionTimeToAnswerChanged;
        public event Action<BonusDTO> QuestionWithBonusAnsweredCorrect;
        public event Action<float> GuessTimeToAnswerChanged;
		public event Action<List<AnswerAlternativeModel>> AnswerAlternativesChanged;
		public event Action IncorrectAnswerSelected;
        public event Action<Coinz> CoinzUpdated;
        public event Action<QuestionInfoState> QuestionInfoStateChanged;

        #region IQuestionModel implementation

        /// <summary>
        /// Throws NotImplementedException on every call, whatever the index.
        /// </summary>
        public void AnswerQuestion (int answerIndex)
        {
            throw new NotImplementedException("You shouldn't answer a null question");
        }

        public void CancelQuestion ()
        {
        }

        /// <summary>
        /// Returns a new default BonusDTO on each read, so two reads never return the same
        /// instance.
        /// </summary>
        public BonusDTO Bonus {
            get { return new BonusDTO(); }
        }

        /// <summary>
        /// -1 matches no position in the alternatives list, which is always empty.
        /// </summary>
        public int CorrectAnswer {
            get { return -1; }
        }

        private bool HasChangedQuestion (QuestionDTO dto)
        {
            return false;
        }

        public float TimeLeftToAnswerInPercent {
            get { return 0.0f; }
        }

        public LocalizedString Title {
            get { return LocalizedString.Empty; }
        }

        /// <summary>
        /// Returns a fixed literal text, unlike Title, which returns LocalizedString.Empty.
        /// </summary>
        public LocalizedString Text {
            get { return LocalizedString.FromString ("fjsdlkgjsglfsjglfkgjfslk"); }
        }

		/// <summary>
		/// Returns a new empty list on each read, so adding to it changes nothing that later reads
		/// see.
		/// </summary>
		public List<AnswerAlternativeModel> AnswerAlternatives {
            get { return new List<AnswerAlternativeModel>(); } 
        }

        public int SelectedAnswerIndex {
            get { return 0; }
        }
       
        public QuestionInfoState InfoState {
            get { return QuestionInfoState.Nothing; }
        }

        public bool IsAsked {
            get { return false; }
        }

        #endregion
        #region IDisposable implementation
        public void Dispose ()
        {
        }
        #endregion
    }
}
