/*
 * Holds a currency code, accepting only strings of exactly three characters.
 */
using System;

namespace Wellelor.Play.Payment.Client
{
    public class Currency
    {
        public Currency(String currencyCode)
        {
            // Only the length is checked, so "usd" or "1a!" pass; a null code throws
            // NullReferenceException here.
            if (currencyCode.Length != 3)
            {
                throw new Exception("Illegal currency code:" + currencyCode);
            }
            this.Raw = currencyCode;
        }

        public String Raw { get; private set; }

        public override string ToString()
        {
            return string.Format("[Currency: Code={0}]", Raw);
        }
    }
}
