/*
 * Response type returned by GetInventory; declares no members beyond ResponseDTO.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Purchase
{
    public class PelleriaAccountBalanceResponseDTO : ResponseDTO
    {
    }
}
