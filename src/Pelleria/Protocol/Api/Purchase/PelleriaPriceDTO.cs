/*
 * Price sent with a receipt purchase; amount and currency both stay strings, so no numeric
 * conversion happens in this type.
 */
using Newtonsoft.Json;

namespace Wellelor.Pelleria.Protocol.Api.Purchase
{
    public class PelleriaPriceDTO
    {
        public PelleriaPriceDTO(string amount, string currency)
        {
            Amount = amount;
            Currency = currency;
        }

        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }
    }
}
