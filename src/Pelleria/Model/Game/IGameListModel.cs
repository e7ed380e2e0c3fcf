/*
 * Keeps the list of games and announces additions, removals and full refreshes. GameCreated takes
 * a startPlaying flag that pairs with the StartPlaying event, plus a reason string.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IGameListModel : IDisposable
    {
        event Action<int, List<IGameModel>, int> GamesRefreshedCompleted;

        event Action<IGameModel> GameAdded;

        event Action<IGameModel> GameRemoved;
        
        event Action<IGameModel> StartPlaying;

        List<IGameModel> Games { get; }

        void GameCreated(GameId gameId, bool startPlaying, string reason);

        void Refresh();
    }
}
