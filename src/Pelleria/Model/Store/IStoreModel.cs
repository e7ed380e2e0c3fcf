/*
 * Store facade that exposes items and restores purchases. Outside code reports a purchase as a
 * success with an Inventory, a failure, or an exhausted receipt through three methods, each paired
 * with a matching event.
 */
using System;
using Wellelor.Play.Payment.Client;

namespace Wellelor.Pelleria.Model.Store
{
    public interface IStoreModel : IDisposable
    {
        IStoreItemsModel Items { get; }

        event Action<Inventory> OnPurchaseSuccess;
        
        event Action OnPurchaseFailed;

        event Action OnPurchaseFailedReceiptExhausted;

        void PurchaseSuccess(Inventory inventory);
        
        void PurchaseFailed();

        void PurchaseFailedReceiptExhausted();

        void RestorePurchases();
    }
}
