/*
 * Purchase calls for one user id. GetInventory returns an account-balance DTO, and
 * CreateUsingReceipt sends a receipt request and returns a create-purchase DTO.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Purchase
{
    public interface IPelleriaPurchaseService
    {
        IAsyncResponse<PelleriaAccountBalanceResponseDTO> GetInventory(long userId);

        IAsyncResponse<PelleriaCreatePurchaseResponseDTO> CreateUsingReceipt(long userId, PelleriaCreatePurchaseUsingReceiptRequestDTO requestDTO);
    }
}
