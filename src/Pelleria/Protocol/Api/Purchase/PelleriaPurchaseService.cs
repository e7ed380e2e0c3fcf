/*
 * Wraps purchase endpoints on the shared IAsyncService, each under /purchase/{userId}:
 * GetInventory reads the balance with a GET, and CreateUsingReceipt posts a receipt as JSON.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Purchase
{
    public class PelleriaPurchaseService : IPelleriaPurchaseService
    {
        private const string ContentType = "application/json";

        private IAsyncService service;

        public PelleriaPurchaseService(IAsyncService service)
        {
            this.service = service;
        }

        public IAsyncResponse<PelleriaAccountBalanceResponseDTO> GetInventory(long userId)
        {
            return this.service.Get<PelleriaAccountBalanceResponseDTO>("/purchase/" + userId + "/inventory");
        }

        public IAsyncResponse<PelleriaCreatePurchaseResponseDTO> CreateUsingReceipt(long userId, PelleriaCreatePurchaseUsingReceiptRequestDTO requestDTO)
        {
            // For user 42 this posts to /purchase/42/receipt and expects an inventory in the
            // answer.
            return this.service.Post<PelleriaCreatePurchaseResponseDTO>("/purchase/" + userId + "/receipt", ContentType, requestDTO);
        }
    }
}
