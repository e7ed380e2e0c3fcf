/*
 * Wraps an integer rank as Raw, fixed at construction, printed like [ArenaRank: Raw=3].
 */
namespace Wellelor.Pelleria.Model.Game
{
    public class ArenaRank
    {
        public ArenaRank(int raw)
        {
            Raw = raw;
        }

        public int Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[ArenaRank: Raw={0}]", Raw);
        }
    }
}
