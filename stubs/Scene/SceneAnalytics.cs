// Stand-in for the analytics service of the Unity scene: it records the entries it is given.
using System.Collections.Generic;
using Wellelor.Pelleria.Model;

namespace Scene
{
    /// <summary>
    /// Appends one text line per analytics call to Entries, in call order, without the stack, tax,
    /// shipping, sku or category arguments.
    /// </summary>
    public class SceneAnalytics : IAnalyticsLogger
    {
        public readonly List<string> Entries = new List<string>();

        public void LogScreen(string screen)
        {
            Entries.Add("screen " + screen);
        }

        public void StartSession()
        {
            Entries.Add("start session");
        }

        public void StopSession()
        {
            Entries.Add("stop session");
        }

        public void LogException(string message, string stack)
        {
            Entries.Add("exception " + message);
        }

        public void LogTransaction(string transID, string affiliation, double revenue, double tax, double shipping, string currencyCode)
        {
            Entries.Add(string.Format("transaction {0} {1} {2} {3}", transID, affiliation, revenue, currencyCode));
        }

        public void LogItem(string transID, string name, string sku, string category, double price, long quantity, string currencyCode)
        {
            Entries.Add(string.Format("item {0} {1} {2} {3} {4}", transID, name, price, quantity, currencyCode));
        }
    }
}
