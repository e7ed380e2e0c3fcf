/*
 * Wraps a long coin count as Raw, set once in the constructor.
 */
namespace Wellelor.Pelleria.Model.Game
{
    public class Coinz
    {
        public Coinz(long raw)
        {
            Raw = raw;
        }

        public long Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[Coinz: Raw={0}]", Raw);
        }
    }
}
