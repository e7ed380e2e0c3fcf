/*
 * A coin balance as a long plus a premium flag, read from coinz and premium.
 */
using Newtonsoft.Json;

namespace Wellelor.Pelleria.Protocol.Api.Purchase
{
    public class PelleriaInventoryDTO
    {
        [JsonProperty("coinz")]
        public long Coinz { get; set; }

        [JsonProperty("premium")]
        public bool Premium { get; set; }
    }
}
