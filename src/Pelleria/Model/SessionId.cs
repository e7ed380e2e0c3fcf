/*
 * Wraps a raw session id string in its own type; only the constructor sets Raw, and ToString
 * prints it.
 */
namespace Wellelor.Pelleria.Model
{
    public class SessionId
    {
        public SessionId(string raw)
        {
            Raw = raw;
        }

        public string Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[SessionId: Raw={0}]", Raw);
        }
    }
}
