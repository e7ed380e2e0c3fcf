/*
 * Serializable value pairing a product name with its ProductType, both set once in the constructor
 * and printed by ToString.
 */
using System;

namespace Wellelor.Play.Payment.Client {
	[Serializable]
	public class Product {
		public Product(string name, ProductType type) {
			Name = name;
			Type = type;
		}

		public string Name { get; private set; }

		public ProductType Type { get; private set; } 

		public override string ToString() {
			return string.Format("[Product: Name={0}, Type={1}]", Name, Type);
		}
	}
}
