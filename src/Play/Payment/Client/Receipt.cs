using System;

namespace Wellelor.Play.Payment.Client {
	/// <summary>
	/// Represents a signed receipt of a purchase done on an embedded store.
	/// </summary>
	[Serializable]
	public class Receipt {
		/// <summary>
		/// Data holds the receipt payload as an opaque string and is not checked here.
		/// </summary>
		public Receipt(ReceiptIssuer issuer, ReceiptId id, PurchableProduct product, string data) {
			Issuer = issuer;
			Id = id;
			Product = product;
			Data = data;
		}

		public ReceiptId Id { get; private set; }

		public PurchableProduct Product { get; private set; }

		public string Data { get; private set; }

		public ReceiptIssuer Issuer { get; private set; }

		/// <summary>
		/// Data is included in full, so logging this prints the whole receipt payload.
		/// </summary>
		public override string ToString() {
			return string.Format("[Receipt: Issuer={0}, Id={1}, Product={2}, Data={3}]", Issuer, Id, Product, Data);
		}
	}
}
