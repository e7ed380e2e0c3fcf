using System;

namespace Wellelor.Play.Payment.Client {
	/// <summary>
	/// Assoviates a translated string representing a product price with a server-supplied 
	/// <seealso cref="Price"/> object.
	/// </summary>
	/// <see cref="Wellelor.Play.Payment.Client.PurchableProduct"/>
	/// <see cref="Wellelor.Play.Payment.Client.Price"/>
	/// <see cref="Wellelor.Play.Payment.Client.Product"/>
	/// <see cref="Wellelor.Play.Payment.Client.Products"/>
	/// <see cref="Wellelor.Play.Payment.Client.Receipt"/>
	/// <see cref="Wellelor.Play.Payment.Client.ReceiptId"/>
	/// <see cref="Wellelor.Play.Payment.Client.ReceiptIssuer"/>
	[Serializable]
	public class LocalizedPrice {
		/// <summary>
		/// Both values are stored as given with no null check; the string is display text only and
		/// is never parsed back into ClientPrice.
		/// </summary>
		public LocalizedPrice(Price price, string localizedPriceString) {
			LocalizedPriceString = localizedPriceString;
			ClientPrice = price;
		}

		public string LocalizedPriceString { get; private set; }
		public Price ClientPrice { get; private set; }

		/// <summary>
		/// For display and logging only; the label says LocalizedPrice but the value shown is
		/// LocalizedPriceString.
		/// </summary>
		public override string ToString() {
			return string.Format("[LocalizedPrice: LocalizedPrice={0}, ClientPrice={1}]", LocalizedPriceString, ClientPrice);
		}
	}
}
