/*
 * Gives a raw long user id its own type; only the constructor sets Raw, which ToString prints.
 */
namespace Wellelor.Pelleria.Model
{
    public class UserId
    {
        public UserId(long raw)
        {
            Raw = raw;
        }

        public long Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[UserId: Raw={0}]", Raw);
        }
    }
}
