/*
 * Lists the game events a listener can subscribe to: opponent actions, round starts, tile reveals,
 * invite answers, closing, giving up and timeouts. Each is a plain event with no method to raise
 * it from outside.
 */
using System;
using Wellelor.Play.Localization.Text;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IGameEventReceiver
    {
        event Action OnOpponentAnsweredQuestion;

        event Action OnOpponentStartedGuessing;

        event Action OnOpponentFinishedGuessing;

        event Action<int, LocalizedString> OnNewRoundStarted;

        event Action<TileReferenceModel> OnOpponentSelectedQuestion;

        event Action<TileReferenceModel, bool> OnGridTileRevealed;
        
        event Action OnOpponentAcceptedInvite;

        event Action OnOpponentRejectedInvite;

        event Action OnGameClosed;

        event Action OnOpponentGaveUp;

        event Action OnGameTimedOut;
    }
}
