using System;

namespace Wellelor.Play.Payment.Client {
	/// <summary>
	/// Representation of a debitable amount in a market place.
	/// </summary>
	[Serializable]
	public class Price {
		/// <summary>
		/// The amount is kept as decimal so currency values are held without binary rounding.
		/// </summary>
		public Price(decimal amount, Currency currency) {
			Amount = amount;
			Currency = currency;
		}
		public decimal Amount { get; private set; }

		public Currency Currency { get; private set; }

		/// <summary>
		/// Amount formats with the current culture's decimal separator.
		/// </summary>
		public override string ToString() {
			return string.Format("[Price: Amount={0}, Currency={1}]", Amount, Currency);
		}
	}
}
