/*
 * Two logging contracts. IAnalyticsLogger records screens, sessions, exceptions, and purchase
 * transactions with their items, while IAnalyticsWriter writes a named event with optional data.
 */
using System.Collections.Generic;

namespace Wellelor.Pelleria.Model
{
    public interface IAnalyticsLogger
    {
        void LogScreen(string screen);

        void StartSession();

        void StopSession();

        void LogException(string message, string stack);

        void LogTransaction(string transID, string affiliation, double revenue, double tax, double shipping, string currencyCode);

        /// <summary>
        /// Items and their transaction share a transID parameter, which is the only link between
        /// the two calls.
        /// </summary>
        void LogItem(string transID, string name, string sku, string category, double price, long quantity, string currencyCode);
    }

    public interface IAnalyticsWriter
    {
        void Write(string eventName, IDictionary<string, object> eventData = null);
    }
}
