/*
 * Serializable title and description text for a purchasable product, stored as given in the
 * constructor, null included, and printed by ToString.
 */
using System;

namespace Wellelor.Play.Payment.Client {
	[Serializable]
	public class PurchableProductDescription {
		public PurchableProductDescription(string title, string description) {
			Title = title;
			Description = description;
		}
		public string Title { get; private set; }

		public string Description { get; private set; }
		
		public override string ToString() {
			return string.Format("[PurchableProductDescription: Title={0}, Description={1}]", Title, Description);
		}
	}
}
