/*
 * Wraps a long game identifier as Raw, fixed at construction, printed like [GameId: Raw=7].
 */
namespace Wellelor.Pelleria.Model.Game
{
    public class GameId
    {
        public GameId(long raw)
        {
            Raw = raw;
        }

        public long Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[GameId: Raw={0}]", Raw);
        }
    }
}
