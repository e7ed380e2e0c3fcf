/*
 * Enumerable list of products whose AddProduct returns a new Products with the item appended,
 * leaving the receiver unchanged.
 */
using System.Collections.Generic;

namespace Wellelor.Play.Payment.Client {
	public class Products : IEnumerable<Product> {
		private List<Product> products = new List<Product>();

		public Products(List<Product> products) {
			this.products= products;
		}

		public IEnumerator<Product> GetEnumerator() {
			return products.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		
		public Products AddProduct(Product product) {
			// The constructor keeps the given list by reference, so this copy is what keeps the
			// receiver unchanged.
			return new Products(new List<Product>(products) {product});
		}
	}
}
