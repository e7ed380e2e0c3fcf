/*
 * Wraps a raw long timestamp in its own type; only the constructor sets Raw, and ToString prints
 * it.
 */
namespace Wellelor.Pelleria.Model.Game
{
    public class Timestamp
    {
        public Timestamp(long raw)
        {
            Raw = raw;
        }

        public long Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[Timestamp: Raw={0}]", Raw);
        }
    }
}
