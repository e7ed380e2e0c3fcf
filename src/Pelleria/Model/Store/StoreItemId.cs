/*
 * Wraps a raw store item id string in its own type; only the constructor sets Raw, and ToString
 * prints it.
 */
namespace Wellelor.Pelleria.Model.Store
{
    public class StoreItemId
    {
        public StoreItemId(string raw)
        {
            Raw = raw;
        }

        public string Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[StoreItemId: Raw={0}]", Raw);
        }
    }
}
