/*
 * Do-nothing versions of the find-opponent and game list models: every collection read yields an
 * empty list, every method is a no-op, and no event declared here is raised.
 */
using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Model.Game;

namespace Wellelor.Pelleria.ViewModel.Game
{
    public class NullFindOpponentModel : FindOpponentModel
    {
        public NullFindOpponentModel() : base(null, null, null, null)
        {
        }
    }

    public class NullGameListModel : IGameListModel, IDisposable
    {
        public List<IGameModel> Games
        {
            // Builds a new empty list on every read, so items a caller adds are lost and two reads
            // never share an instance.
            get { return new List<IGameModel>(); }
        }

        public ICollection<FoundOpponentModel> RecentOpponents
        {
            get { return new List<FoundOpponentModel>(); }
        }

        /// <summary>
        /// Nothing in this class raises these events, so subscribers are never called.
        /// </summary>
        public event Action<int, List<IGameModel>, int> GamesRefreshedCompleted;
        public event Action<Coinz> CoinzAmountChanged;
        public event Action<IGameModel> GameAdded;
        public event Action<IGameModel> GameRemoved;
        public event Action<IGameModel> InvitationReceived;
        public event Action PlayerRefreshed;
        public event Action<ICollection<FoundOpponentModel>> RecentOpponentsChanged;
        public event Action<IGameModel> StartPlaying;

        public void Refresh()
        {
        }

        public void Dispose()
        {
        }

        public void GameCreated(GameId gameId, bool startPlaying, string reason)
        {
        }
    }
}
