/*
 * Adapts Unity IAP to the program's IPurchaseModule. The constructor attaches private handlers to
 * a UnityStoreListener built over the receipt recorder. Initialize registers every product with a
 * configuration builder and starts Unity purchasing with that listener. The handlers re-raise the
 * listener's outcomes as this class's events, and Initialized wraps the store controller and
 * extensions in a UnityPurchaseStore. Dispose only detaches the handlers from the listener.
 */
using System;
using Wellelor.Play.Log;
using UnityEngine.Purchasing;

namespace Wellelor.Play.Payment.Client.Unity
{
    /// <summary>
    /// Starts Unity IAP with the products and a UnityStoreListener over the recorder, and raises
    /// the listener's outcomes as its own events.
    /// </summary>
    public class UnityPurchaseModule : IPurchaseModule
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(UnityPurchaseModule));

        private readonly UnityStoreListener listener;

        public UnityPurchaseModule(IPurchaseReceiptRecorder recorder)
        {
            listener = new UnityStoreListener(recorder);
            listener.Initialized += Listener_Initialized;
            listener.Purchased += Listener_Purchased;
            listener.PurchaseFailed += Listener_PurchaseFailed;
            // A cancelled purchase reaches subscribers as PurchaseFailed, so they cannot tell a
            // cancel from a failure.
            listener.PurchaseCancelled += Listener_PurchaseFailed;
            listener.PurchaseFailedReceiptExhausted += Listener_PurchaseFailedReceiptExhausted;
        }

        public event Action<IPurchaseStore> Initialized;
        public event Action<Inventory> PurchaseSuccess;
        public event Action PurchaseFailed;
        public event Action PurchaseFailedReceiptExhausted;

        public void Initialize(Products products)
        {
            log.Debug("Initialize");
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            foreach (var product in products)
            {
                // product.Name is registered as the Unity product id.
                builder.AddProduct(product.Name, ProductTypeToUnityProductType(product.Type));
            }
            // The outcome arrives later through the listener's callbacks, not as a return value;
            // subscribe to Initialized before calling this.
            UnityPurchasing.Initialize(listener, builder);
        }

        /// <summary>
        /// Any type other than Consumable maps to NonConsumable.
        /// </summary>
        static UnityEngine.Purchasing.ProductType ProductTypeToUnityProductType(ProductType productType)
        {
            if (productType == ProductType.Consumable)
            {
                return UnityEngine.Purchasing.ProductType.Consumable;
            }
            return UnityEngine.Purchasing.ProductType.NonConsumable;
        }

        void Listener_Initialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Each event is null-checked because it has no subscribers until one is attached, and
            // raising it without the check would throw.
            if (Initialized != null) Initialized(new UnityPurchaseStore(controller, extensions));
        }

        void Listener_Purchased(Inventory inventory)
        {
            if (PurchaseSuccess != null) PurchaseSuccess(inventory);
        }

        void Listener_PurchaseFailed()
        {
            if (PurchaseFailed != null) PurchaseFailed();
        }

        void Listener_PurchaseFailedReceiptExhausted()
        {
            if (PurchaseFailedReceiptExhausted != null) PurchaseFailedReceiptExhausted();
        }

        /// <summary>
        /// Removes every handler the constructor added, including the one handler attached twice
        /// for failed and cancelled purchases.
        /// </summary>
        public void Dispose()
        {
            listener.Initialized -= Listener_Initialized;
            listener.Purchased -= Listener_Purchased;
            listener.PurchaseFailed -= Listener_PurchaseFailed;
            listener.PurchaseCancelled -= Listener_PurchaseFailed;
            listener.PurchaseFailedReceiptExhausted -= Listener_PurchaseFailedReceiptExhausted;
        }
    }
}
