using System;

namespace Wellelor.Play.Payment.Client {
	/// <summary>
	/// Receipt identifications are supplied by receipt issuers.
	/// </summary>
	[Serializable]
	public class ReceiptId {
		/// <summary>
		/// The id string is kept unchanged; its format depends on the issuer.
		/// </summary>
		public ReceiptId(string id) {
			Raw = id;
		}

		/// <summary>
		/// Gets the raw id
		/// </summary>
		public string Raw  { get; private set; }

		public override string ToString() {
			return string.Format("[ReceiptId: Raw={0}]", Raw);
		}
	}

}
