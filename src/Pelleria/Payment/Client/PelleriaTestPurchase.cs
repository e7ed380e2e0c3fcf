/*
 * Runs a manual test purchase. It builds two consumable products and registers a handler that buys
 * the first one once the purchase module reports Initialized. It then initializes the module with
 * both products.
 */
using System.Collections.Generic;
using Wellelor.Play.Log;
using Wellelor.Play.Payment.Client;
using UnityEngine;

namespace Wellelor.Pelleria.Payment.Client
{
	public class PelleriaTestPurchase
	{
		private static readonly ILog log = LogFactorySingleton.Create(typeof(PelleriaTestPurchase));

		private IPurchaseModule purchaseModule;

		public PelleriaTestPurchase(IPurchaseModule purchaseModule)
		{
			this.purchaseModule = purchaseModule;
		}

		public void TestBuy()
		{
			List<string> coinValues = new List<string> { "coinz_25", "coinz_10" };

			List<Play.Payment.Client.Product> productList = new List<Play.Payment.Client.Product>();
			foreach (var key in coinValues)
			{
				productList.Add(new Play.Payment.Client.Product(key, ProductType.Consumable));
			}

			// The handler is subscribed before Initialize so it is in place if the event fires
			// during that call. Each TestBuy call adds one more handler, and productList[0] is
			// "coinz_25".
			purchaseModule.Initialized += delegate(IPurchaseStore store)
			{
				var product = store.FindProduct(productList[0]);
				store.Purchase(product);
			};

			var products = new Products(productList);
			purchaseModule.Initialize(products);
		}
	}
}
