using System;

namespace Wellelor.Play.Payment.Client {
	/// <summary>
	/// Represents a product which can be purchased from a market place.
	/// This product has a price and description associated with it. The
	/// price and description is localized on the market place.
	/// </summary>
	[Serializable]
	public class PurchableProduct {
		/// <summary>
		/// Parameters come in product, price, description order; none is checked for null.
		/// </summary>
		public PurchableProduct(Product product, LocalizedPrice price, PurchableProductDescription description) {
			Price = price;
			Product = product;
			Description = description;
		}

		public Product Product { get; private set; }

		/// <summary>
		/// Holds the store's localized text together with the server price it belongs to.
		/// </summary>
		public LocalizedPrice Price { get; private set; }

		public PurchableProductDescription Description { get; private set; }

		/// <summary>
		/// Nested values print through their own ToString, or as empty when null.
		/// </summary>
		public override string ToString() {
			return string.Format("[PurchableProduct: Product={0}, Price={1}, Description={2}]", Product, Price, Description);
		}
	}
}
