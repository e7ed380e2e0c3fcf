/*
 * Exposes a map from item keys to long counts; the given dictionary is stored and returned as the
 * same instance.
 */
using System.Collections.Generic;

namespace Wellelor.Play.Payment.Client
{
    public class Inventory
    {
        private Dictionary<string, long> items;

        public Inventory(Dictionary<string, long> items)
        {
            this.items = items;
        }

        public Dictionary<string, long> Items
        {
            get { return items; }
        }
    }
}
