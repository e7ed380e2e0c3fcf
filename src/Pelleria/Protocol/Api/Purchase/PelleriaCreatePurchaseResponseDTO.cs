/*
 * Answer to a receipt purchase, carrying the inventory read from the inventory JSON object.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Purchase
{
    public class PelleriaCreatePurchaseResponseDTO : ResponseDTO
    {
        [JsonProperty("inventory")]
        public PelleriaInventoryDTO Inventory { get; set; }
    }
}
