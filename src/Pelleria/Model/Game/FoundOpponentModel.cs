/*
 * Pairs the id and name of one search hit, both set once in the constructor; ToString prints a
 * null value as empty.
 */
using Wellelor.Pelleria.Model;

namespace Wellelor.Pelleria.Model.Game
{
    /// <summary>
    /// A user found by an opponent search.
    /// </summary>
    public class FoundOpponentModel
    {
        public FoundOpponentModel(UserId userId, Username username)
        {
            UserId = userId;
            Username = username;
        }

        public UserId UserId { get; private set; }

        public Username Username { get; private set; }

        public override string ToString()
        {
            return string.Format("[FoundOpponentModel: UserId={0}, Username={1}]", UserId, Username);
        }
    }
}
