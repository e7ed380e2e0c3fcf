/*
 * Receives Unity IAP store callbacks and turns them into the program's own receipt and event
 * types. ProcessPurchase converts each purchase into a Receipt and hands it to the receipt
 * recorder. The issuer comes from the platform, or from the receipt's Store field for fake
 * receipts. The recorder's success and failure events are forwarded to this listener's public
 * delegates, and initialization results and Unity purchase failures are forwarded the same way. A
 * delegate left null is skipped, so a callback that arrives before anyone subscribes is lost.
 */
using System;
using Wellelor.Play.Log;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Purchasing;

namespace Wellelor.Play.Payment.Client.Unity
{
    public class UnityStoreListener : IStoreListener
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(UnityStoreListener));

        /// <summary>
        /// These are public delegate fields, not events, so callers assign them directly; each is
        /// checked for null before it is invoked.
        /// </summary>
        public Action InitializeFailed;
        public Action<IStoreController, IExtensionProvider> Initialized;
        public Action<Inventory> Purchased;
        public Action PurchaseFailed;
        public Action PurchaseCancelled;
        public Action PurchaseFailedReceiptExhausted;

        private IPurchaseReceiptRecorder receiptRecorder;

        public UnityStoreListener(IPurchaseReceiptRecorder receiptRecorder)
        {
            this.receiptRecorder = receiptRecorder;
            // Subscribes once per listener, so several listeners built on one recorder would each
            // receive every recorder outcome.
            receiptRecorder.PurchaseFailed += ReceiptRecorder_PurchaseFailed;
            receiptRecorder.PurchaseFailedReceiptExausted += ReceiptRecorder_PurchaseFailedReceiptExausted;
            receiptRecorder.PurchaseSuccess += ReceiptRecorder_PurchaseSuccess;

        }

        void ReceiptRecorder_PurchaseSuccess(Inventory inventory)
        {
            if (Purchased != null) Purchased(inventory);
        }

        void ReceiptRecorder_PurchaseFailed()
        {
            log.Warning("Purchase Failed");
            if (PurchaseFailed != null)
            {
                log.Debug("Purchase failed propagating");
                PurchaseFailed();
            }
        }

        void ReceiptRecorder_PurchaseFailedReceiptExausted()
        {
            log.Debug("Purchase Failed");
            if (PurchaseFailedReceiptExhausted != null)
            {
                log.Debug("Purchase failed receipt exhausted propagating");
                PurchaseFailedReceiptExhausted();
            }
        }

        /// <summary>
        /// The failure reason is only logged; subscribers are called with no argument.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            log.Warning("OnInitializeFailed {0}", error);

            if (InitializeFailed != null)
            {
                InitializeFailed();
            }
        }

        /// <summary>
        /// Only Consumable and NonConsumable map. Any other Unity type, such as Subscription, logs
        /// and throws, which aborts ProcessPurchase before a receipt is built or recorded.
        /// </summary>
        static ProductType UnityProductTypeToProductType(UnityEngine.Purchasing.ProductType unityProductType)
        {
            switch (unityProductType)
            {
                case UnityEngine.Purchasing.ProductType.Consumable:
                    return ProductType.Consumable;

                case UnityEngine.Purchasing.ProductType.NonConsumable:
                    return ProductType.NonConsumable;

                default:
                    {
                        log.Warning("Unknown product type: {0}", unityProductType);
                        throw new Exception("Unknown product type:" + unityProductType);
                    }
            }
        }


        /// <summary>
        /// Builds a Receipt from the Unity product and records it synchronously. Returning Complete
        /// tells Unity the transaction is finished, so it is returned only after RecordReceipt
        /// returns without throwing.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            log.Debug("ProcessPurchase");

            var unityProduct = e.purchasedProduct;

            var receiptIdFromUnity = new ReceiptId(unityProduct.transactionID);
            var unityPurchasedProductType = UnityProductTypeToProductType(unityProduct.definition.type);
            var productFromUnity = new Product(unityProduct.definition.id, unityPurchasedProductType);
            var theProduct = UnityPurchableProductFactory.CreatePurchableProductFromMetaData(productFromUnity, unityProduct.metadata);

            ReceiptIssuer whereTheReceiptComesFrom;

            // Every non-Android platform is treated as Apple; the Store check below overrides this
            // for fake receipts.
            if (Application.platform == RuntimePlatform.Android)
            {
                whereTheReceiptComesFrom = ReceiptIssuer.GooglePlay;
            }
            else
            {
                whereTheReceiptComesFrom = ReceiptIssuer.AppleAppStore;
            }

            // Unity receipts are JSON with a Store field, and Unity's fake store reports "fake",
            // which switches the issuer to Test.
            var store = ParseUnityFormatToGetStore(unityProduct.receipt);
            if (store == "fake")
            {
                log.Debug("This is a fake receipt, go with a test store");
                whereTheReceiptComesFrom = ReceiptIssuer.Test;
            }

            var receipt = new Receipt(whereTheReceiptComesFrom, receiptIdFromUnity, theProduct, unityProduct.receipt);

            PurchaseProcessingResult result = PurchaseProcessingResult.Pending;

            // Only Complete is ever returned. A recorder exception is logged, reported through
            // PurchaseFailed and rethrown to Unity rather than converted into Pending.
            try
            {
                receiptRecorder.RecordReceipt(receipt);
                result = PurchaseProcessingResult.Complete;
            }
            catch (Exception ex)
            {
                log.Warning("Exception:{0}", ex);
                if (PurchaseFailed != null)
                {
                    PurchaseFailed();
                }
                throw;
            }
            return result;
        }

        /// <summary>
        /// JObject.Parse throws on non-JSON input. For {"Store":"fake"} the JValue's ToString gives
        /// fake without quotes, which is what the comparison above relies on.
        /// </summary>
        string ParseUnityFormatToGetStore(string data)
        {
            var rootObject = JObject.Parse(data);
            var store = rootObject["Store"];
            return store.ToString();
        }

        /// <summary>
        /// UserCancelled goes only to PurchaseCancelled and returns early; every other reason goes
        /// to PurchaseFailed.
        /// </summary>
        public void OnPurchaseFailed(UnityEngine.Purchasing.Product i, PurchaseFailureReason p)
        {
            log.Warning("OnPurchaseFailed:{0}", p);

            if (p == PurchaseFailureReason.UserCancelled)
            {
                if (PurchaseCancelled != null)
                {
                    PurchaseCancelled();
                }
                return;

            }

            if (PurchaseFailed != null)
            {
                PurchaseFailed();
            }
        }

        /// <summary>
        /// Passes Unity's controller and extension provider out unchanged; UnityPurchaseStore's
        /// constructor takes this same pair.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            log.Debug("OnInitialized");
            if (Initialized != null)
            {
                Initialized(controller, extensions);
            }
        }
    }
}
