using System;

namespace Wellelor.Play.Payment.Client.Unity
{
    public class UnityPurchaseModule : IPurchaseModule
    {
        private readonly IPurchaseReceiptRecorder recorder;

        public UnityPurchaseModule(IPurchaseReceiptRecorder recorder)
        {
            this.recorder = recorder;
        }

        public event Action<IPurchaseStore> Initialized;
        public event Action<Inventory> PurchaseSuccess;
        public event Action PurchaseFailed;
        public event Action PurchaseFailedReceiptExhausted;

        public void Initialize(Products products)
        {
        }

        public void Dispose()
        {
        }
    }
}
