/*
 * Email calls. GetEmail has its own response type, while SendValidationEmail is keyed by user id
 * and returns only the shared ResponseDTO.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Email
{
    public interface IEmailService
    {
        IAsyncResponse<GetEmailResponseDTO> GetEmail(GetEmailRequestDTO requestDTO);

        IAsyncResponse<ResponseDTO> SendValidationEmail(long userId, EmailValidationRequestDTO requestDTO);
    }
}
