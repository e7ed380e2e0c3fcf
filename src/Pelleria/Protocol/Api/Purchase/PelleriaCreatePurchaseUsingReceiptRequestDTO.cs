/*
 * Request body for buying with a store receipt: the receipt type code, the receipt text, a nested
 * price object and the product name, each under its own camel-case JSON key.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Purchase
{
    /// <summary>
    /// ReceiptType is 1 for Apple, 2 for Google Play and 3 for a test receipt.
    /// </summary>
    public class PelleriaCreatePurchaseUsingReceiptRequestDTO : RequestDTO
    {
        public PelleriaCreatePurchaseUsingReceiptRequestDTO(int receiptType, string receipt, PelleriaPriceDTO price, string productName)
        {
            ReceiptType = receiptType;
            Receipt = receipt;
            Price = price;
            ProductName = productName;
        }

        [JsonProperty("receiptType")]
        public int ReceiptType { get; set; }

        [JsonProperty("receipt")]
        public string Receipt { get; set; }

        /// <summary>
        /// Serialized as a nested object holding amount and currency strings.
        /// </summary>
        [JsonProperty("price")]
        public PelleriaPriceDTO Price { get; set; }

        [JsonProperty("productName")]
        public string ProductName { get; set; }
    }
}
