/*
 * Registers and deletes device tokens for a user. Registration sends a request DTO, deletion
 * passes the token id directly, and both return the shared ResponseDTO.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Notification
{
    public interface INotificationService
    {
        IAsyncResponse<ResponseDTO> DeleteDeviceToken(long userId, string deviceTokenId);

        IAsyncResponse<ResponseDTO> RegisterDeviceToken(long userId, RegisterDeviceTokenRequestDTO requestDTO);
    }
}
