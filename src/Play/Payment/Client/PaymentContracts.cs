/*
 * Declares the in-app purchase flow. A purchase module is initialized with products and reports
 * readiness by raising Initialized with a store. The store lists purchasable products, looks one
 * up, purchases it and restores purchases. Successful purchases deliver an Inventory through
 * events, and a receipt recorder raises matching success and failure events for each receipt it
 * records.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Play.Payment.Client
{
    /// <summary>
    /// Extends IDisposable, so its owner must dispose it when finished.
    /// </summary>
    public interface IPurchaseModule : IDisposable
    {
        void Initialize(Products products);

        /// <summary>
        /// The store becomes available through this event after Initialize is called.
        /// </summary>
        event Action<IPurchaseStore> Initialized;

        event Action<Inventory> PurchaseSuccess;

        event Action PurchaseFailed;

        /// <summary>
        /// A separate failure event, apart from the general PurchaseFailed.
        /// </summary>
        event Action PurchaseFailedReceiptExhausted;
    }

    public interface IPurchaseReceiptRecorder
    {
        event Action<Inventory> PurchaseSuccess;

        event Action PurchaseFailed;

        event Action PurchaseFailedReceiptExausted;

        /// <summary>
        /// The outcome comes back through the events above and not as a return value.
        /// </summary>
        void RecordReceipt(Receipt receipt);
    }

    public interface IPurchaseStore
    {
        /// <summary>
        /// Maps a product definition to its purchasable entry in this store.
        /// </summary>
        PurchableProduct FindProduct(Product product);

        ICollection<PurchableProduct> Products { get; }

        void Purchase(PurchableProduct product);

        void RestorePurchases();
    }

    /// <summary>
    /// NonConsumable is 0, so it is the default product type.
    /// </summary>
    public enum ProductType
    {
        NonConsumable = 0,
        Consumable = 1,
    }

    /// <summary>
    /// Test is a separate issuer next to the two store issuers.
    /// </summary>
    public enum ReceiptIssuer
    {
        GooglePlay = 0,
        AppleAppStore = 1,
        Test = 2,
    }
}
