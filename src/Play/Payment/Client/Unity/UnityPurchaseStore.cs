using System;
using System.Collections.Generic;
using Wellelor.Play.Log;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Wellelor.Play.Payment.Client.Unity
{
    /// <summary>
    /// Thin wrapper over a Unity IAP controller that has already finished initializing.
    /// </summary>
    public class UnityPurchaseStore : IPurchaseStore
    {
        IStoreController controller;
        IExtensionProvider extensionProvider;

        private static readonly ILog log = LogFactorySingleton.Create(typeof(UnityPurchaseStore));

        private static Action<bool> ng;

        public UnityPurchaseStore(UnityEngine.Purchasing.IStoreController controller, UnityEngine.Purchasing.IExtensionProvider extensionProvider)
        {
            this.controller = controller;
            this.extensionProvider = extensionProvider;
        }

        public ICollection<PurchableProduct> Products
        {
            get
            {
                // The product list is rebuilt from the controller on every read, so repeated calls
                // cost a full conversion.
                var products = controller.products.all;
                log.Debug("Got products. There are #" + products.Length);

                var purchableProducts = new List<PurchableProduct>();
                foreach (var product in products)
                {
                    var purchable = UnityPurchableProductFactory.CreatePurchableProductFromUnityProduct(product);
                    // Products the factory cannot convert come back as null and are left out, so
                    // this list can be shorter than the store's.
                    if (purchable != null) purchableProducts.Add(purchable);
                }

                return purchableProducts;
            }
        }

        /// <summary>
        /// Matches on product name only and returns the first hit, or null when nothing matches.
        /// </summary>
        public Payment.Client.PurchableProduct FindProduct(Product productToFind)
        {
            foreach (var product in Products)
            {
                if (product.Product.Name == productToFind.Name)
                {
                    return product;
                }
            }

            return null;
        }

        public void Purchase(PurchableProduct product)
        {
            log.Debug("Purchasing product: {0}", product);
            // Only starts the purchase; the outcome arrives later through the store listener's
            // ProcessPurchase or OnPurchaseFailed.
            controller.InitiatePurchase(product.Product.Name);
        }

        public void RestorePurchases()
        {
            log.Debug("RestorePurchases");
            // Restoring is only offered on Apple platforms; elsewhere the store itself reinstates
            // purchases and this method only logs.
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // Fetch the Apple store-specific subsystem.
                log.Debug("RestorePurchases started ...");
                // Restored purchases arrive through the listener's ProcessPurchase, not through
                // the callback below.
                var apple = extensionProvider.GetExtension<IAppleExtensions>();
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) =>
                {
                    log.Debug("RestorePurchases continuing: " + result +
                    ". If no further messages, no purchases available to restore.");
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                });
            }
            else
            {
                // We are not running on an Apple device. No work is necessary to restore purchases.
                log.Debug("RestorePurchases: Only available on iOS and OSX");
            }

        }

    }
}
