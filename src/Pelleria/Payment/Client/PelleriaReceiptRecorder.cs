/*
 * Sends store purchase receipts to the injected purchase service and turns its replies into events
 * and analytics. RecordReceipt converts the receipt's raw data into the format for its issuer (App
 * Store, Google Play or test). It then posts the result with the client price and product name for
 * the given user. The reply arrives through a callback that carries the original receipt. On
 * success, PurchaseWorked builds an Inventory and raises PurchaseSuccess before the transaction is
 * logged. Three known exception types each log an analytics exception and raise one of the failure
 * events.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Log;
using Wellelor.Play.Net;
using Wellelor.Play.Payment.Client;
using Wellelor.Pelleria.Model;
using Wellelor.Pelleria.Protocol.Api.Purchase;
using Wellelor.Pelleria.Protocol.Shared;
using Newtonsoft.Json.Linq;
using System.Text;


namespace Wellelor.Pelleria.Payment.Client
{
    public class PelleriaReceiptRecorder : IPurchaseReceiptRecorder
    {
        private IPelleriaPurchaseService purchaseService;
        private UserId userId;
        private IAnalyticsLogger analyticsLogger;
        /// <summary>
        /// Only the latest receipt is kept; the success analytics take the receipt that each reply
        /// answers.
        /// </summary>
        private Play.Payment.Client.Receipt cachedReceipt;

        private static readonly ILog log = LogFactorySingleton.Create(typeof(PelleriaReceiptRecorder));


        /// <summary>
        /// The three events are raised without a null check, so each needs a subscriber before a
        /// reply arrives; otherwise raising it throws NullReferenceException.
        /// </summary>
        public event Action<Inventory> PurchaseSuccess;

        public event Action PurchaseFailed;

        public event Action PurchaseFailedReceiptExausted;

        public PelleriaReceiptRecorder(UserId userId, IPelleriaPurchaseService purchaseService,
                                       IAnalyticsLogger analyticsLogger)
        {
            this.userId = userId;
            this.purchaseService = purchaseService;
            this.analyticsLogger = analyticsLogger;
        }

        public void RecordReceipt(Play.Payment.Client.Receipt receipt)
        {
            log.Debug("Storing receipt: {0}", receipt);
            var price = receipt.Product.Price;
            // The amount goes into the DTO as text through its own ToString, alongside the raw
            // currency value.
            var priceDTO = new PelleriaPriceDTO(price.ClientPrice.Amount.ToString(), price.ClientPrice.Currency.Raw);

            string base64encoded = null;

            // Issuer codes sent to the server are 1 for App Store, 2 for Google Play and 3 for
            // test. Any other issuer keeps 0 and a null receipt string, yet the request is still
            // sent.
            int receiptType = 0;

            if (receipt.Issuer == ReceiptIssuer.AppleAppStore)
            {
                receiptType = 1;

                // The App Store payload is passed on unchanged, not Base64-encoded here like the
                // other two formats.
                base64encoded = ParseUnityFormatAndCreateWellelorFormatiOS(receipt.Data);
            }
            else if (receipt.Issuer == ReceiptIssuer.GooglePlay)
            {
                receiptType = 2;

                base64encoded = ParseUnityFormatAndCreateWellelorFormatAndroid(receipt.Data);
            }
            else if (receipt.Issuer == ReceiptIssuer.Test)
            {
                receiptType = 3;
                base64encoded = ParseUnityFormatAndCreateWellelorFormatTest(receipt.Data, receipt.Product.Product.Name);
            }

            log.Debug("{0}", new System.Object[] {
                    "Got data from Unity:" + receipt.Data
                });
            log.Debug("Base64 encoded receipt data: {0}", base64encoded);

            // Cached before the request is made; the reply callback logs the receipt it answers.
            cachedReceipt = receipt;

            var createRequestDTO = new PelleriaCreatePurchaseUsingReceiptRequestDTO(receiptType, base64encoded,
                                                                                       priceDTO, receipt.Product.Product.Name);

            purchaseService.CreateUsingReceipt(userId.Raw, createRequestDTO).Callback(response => PurchaseResult(response, receipt));
        }

        /// <summary>
        /// Logs the transaction and one item, using the client-side price and currency from the
        /// receipt.
        /// </summary>
        private void LogSuccessfulPurchase(Play.Payment.Client.Receipt receipt)
        {
            var price = Convert.ToDouble(receipt.Product.Price.ClientPrice.Amount);
            var currency = receipt.Product.Price.ClientPrice.Currency.Raw;

            // The receipt id ties this transaction to the item logged next; the fixed "Store"
            // label and the two zero values are passed as they stand.
            analyticsLogger.LogTransaction(receipt.Id.Raw, "Store",
                                           price,
                                           0,
                                           0,
                                           currency);

            // Logs the item with quantity 1, named after the product and carrying its description
            // title and text.
            analyticsLogger.LogItem(receipt.Id.Raw, receipt.Product.Product.Name,
                                    receipt.Product.Description.Title,
                                    receipt.Product.Description.Description,
                                    price, 1,
                                    currency);

        }

        private void LogFailedPurchase(string message, string stack)
        {
            analyticsLogger.LogException(message, stack);
        }

        private void PurchaseResult(IResponse<PelleriaCreatePurchaseResponseDTO> response, Play.Payment.Client.Receipt receipt)
        {
            // PurchaseSuccess fires before the analytics log, so subscribers get the inventory
            // even if logging then throws. An exception of any type other than the three below is
            // not caught and leaves this callback.
            try
            {
                PurchaseWorked(response.DTO);
                LogSuccessfulPurchase(receipt);
            }
            catch (ReceiptExhaustedException e)
            {
                log.Warning("Receipt is exhausted:{0}", e);
                LogFailedPurchase("Receipt is exhausted:" + e.Message, e.StackTrace);
                // Exhausted receipts raise their own event, while invalid and already-used
                // receipts share PurchaseFailed, so subscribers cannot tell those two apart.
                PurchaseFailedReceiptExausted();
            }
            catch (PelleriaInvalidReceiptException e)
            {
                LogFailedPurchase("Receipt is invalid:" + e.Message, e.StackTrace);
                log.Warning("Receipt is invalid:{0}", e);
                PurchaseFailed();
            }
            catch (ReceiptAlreadyUsedException e)
            {
                LogFailedPurchase("Receipt is already used:" + e.Message, e.StackTrace);
                log.Warning("Receipt is already used:{0}", e);
                PurchaseFailed();
            }
        }

        private void PurchaseWorked(PelleriaCreatePurchaseResponseDTO dto)
        {
            log.Debug("Purchase id: {0}", dto);
            var invDTO = dto.Inventory;
            // Only two keys are filled: coinz with the server's count, and premium as 1 or 0. For
            // example, Coinz 250 with Premium true gives {coinz: 250, premium: 1}.
            var inventory = new Inventory(new Dictionary<string, long>
                                              {
                                                  {"coinz", invDTO.Coinz},
                                                  {"premium", invDTO.Premium ? 1 : 0}
                                              });

            PurchaseSuccess(inventory);
        }

        private string ParseUnityFormatAndCreateWellelorFormatTest(string data, string productId)
        {
            // Test receipts ignore data and send only the product name, for example {"productId":
            // "coinz_25"} as Base64-encoded JSON.
            log.Debug("Creating a test/fake receipt {0}", productId);
            JObject json = new JObject();
            json["productId"] = productId;

            string receiptString = json.ToString();
            return Base64Encode(receiptString);
        }

        private string ParseUnityFormatAndCreateWellelorFormatiOS(string data)
        {
            JObject unityReceipt = JObject.Parse(data);
            // A missing "Payload" key yields null, which is then sent as the receipt string.
            string tmpPayLoad = (string)unityReceipt["Payload"];

            log.Debug("{0}", new System.Object[] {
                    "This is the payload:" + tmpPayLoad
                });

            return tmpPayLoad;
        }

        private string ParseUnityFormatAndCreateWellelorFormatAndroid(string data)
        {
            JObject unityReceipt = JObject.Parse(data);
            string tmpPayLoad = (string)unityReceipt["Payload"];

            // The Payload is itself a JSON string holding json and signature. These are repacked
            // under the keys data and signature, then UTF-8 and Base64 encoded. A missing Payload
            // makes this parse throw, and RecordReceipt does not catch it.
            JObject payloadJson = JObject.Parse(tmpPayLoad);
            string tmpJson = (string)payloadJson["json"];
            string tmpSignature = (string)payloadJson["signature"];

            JObject json = new JObject();
            json["data"] = tmpJson;
            json["signature"] = tmpSignature;
            string receiptString = json.ToString();

            log.Debug("{0}", new System.Object[] {
                    "This is the receit we are encoding:" + receiptString
                });

            return Base64Encode(receiptString);
        }

        private string Base64Encode(string data)
        {
            // Converts UTF-8 bytes to Base64: for example, "ab" becomes bytes 0x61 0x62 and then
            // "YWI=".
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(data);
            return Convert.ToBase64String(plainTextBytes);
        }
    }
}
