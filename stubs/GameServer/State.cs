// Stands in for the game's server: the state it keeps in memory (users, events, games, receipts).
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class User
    {
        public long Id;
        public string Username;
        public string Email;
        public string Password;
        public bool EmailVerified;
        public string FacebookToken;
        public byte[] Picture;
        public long Coinz;
        public bool Premium;
        public string SessionId;
        public string QuestionLanguage;
    }

    /// <summary>
    /// OpponentId 0 is a game waiting for a random opponent.
    /// </summary>
    public class Game
    {
        public long Id;
        public long UserId;
        public long OpponentId;
        public bool Waiting;
        public bool Closed;
    }

    public class ServerEvent
    {
        public int Type;
        public Dictionary<string, object> Parameters;
    }

    /// <summary>
    /// Tests seed and read this between requests; AddUser and the event queue may also be used
    /// while requests run.
    /// </summary>
    public class ServerState
    {
        /// <summary>
        /// Open games a user may have; a credit may not take a user's coinz over MaxCoinz.
        /// </summary>
        public const int MaxOpenGames = 5;
        public const long MaxCoinz = 10000;

        /// <summary>
        /// Numbers of GameEventType.
        /// </summary>
        public const int GameStarted = 1;
        public const int CoinzChanged = 10;

        public string Status = "running";
        public List<string> SosUrls = new List<string>();
        public readonly List<User> Users = new List<User>();
        public readonly Dictionary<long, List<ServerEvent>> Events = new Dictionary<long, List<ServerEvent>>();
        public readonly List<Game> Games = new List<Game>();

        /// <summary>
        /// "userId:receipt" of each receipt credited.
        /// </summary>
        public readonly HashSet<string> UsedReceipts = new HashSet<string>();

        /// <summary>
        /// Addresses a validation mail was sent to, in order.
        /// </summary>
        public readonly List<string> SentValidationEmails = new List<string>();

        /// <summary>
        /// The "sessionId" cookie of the last request, or null.
        /// </summary>
        public string LastSessionCookie;

        public User AddUser(string username, string email, string password)
        {
            lock (this)
            {
                User user = new User();
                user.Id = Users.Count + 1;
                user.Username = username;
                user.Email = email;
                user.Password = password;
                user.SessionId = Guid.NewGuid().ToString("N");
                Users.Add(user);
                return user;
            }
        }

        public User FindUser(long id)
        {
            return Users.Find(u => u.Id == id);
        }

        public User FindByUsername(string username)
        {
            return Users.Find(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));
        }

        public User FindByEmail(string email)
        {
            return Users.Find(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        public void QueueEvent(long userId, int type, Dictionary<string, object> parameters)
        {
            ServerEvent e = new ServerEvent();
            e.Type = type;
            e.Parameters = parameters;
            lock (this)
            {
                if (!Events.ContainsKey(userId))
                {
                    Events[userId] = new List<ServerEvent>();
                }
                Events[userId].Add(e);
            }
        }

        /// <summary>
        /// Hands out the user's queued events once.
        /// </summary>
        public List<ServerEvent> TakeEvents(long userId)
        {
            lock (this)
            {
                List<ServerEvent> events;
                if (!Events.TryGetValue(userId, out events))
                {
                    events = new List<ServerEvent>();
                }
                Events.Remove(userId);
                return events;
            }
        }

        public int OpenGames(long userId)
        {
            return Games.FindAll(g => !g.Closed && (g.UserId == userId || g.OpponentId == userId)).Count;
        }
    }
}
