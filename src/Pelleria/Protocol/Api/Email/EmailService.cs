/*
 * Turns email calls into requests on the shared IAsyncService, each sending its DTO with the JSON
 * content type. GetEmail posts the address to /email and gets back the availability answer, while
 * SendValidationEmail posts to a path built from the user id.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Email
{
    public class EmailService : IEmailService
    {
        private const string ContentType = "application/json";

        private IAsyncService service;

        public EmailService(IAsyncService service)
        {
            this.service = service;
        }

        public IAsyncResponse<GetEmailResponseDTO> GetEmail(GetEmailRequestDTO requestDTO)
        {
            return this.service.Post<GetEmailResponseDTO>("/email", ContentType, requestDTO);
        }

        /// <summary>
        /// The server answers 204 No Content, so the response has no DTO.
        /// </summary>
        public IAsyncResponse<ResponseDTO> SendValidationEmail(long userId, EmailValidationRequestDTO requestDTO)
        {
            // For userId 42 the request goes to /email/42/validation.
            return this.service.Post<ResponseDTO>("/email/" + userId + "/validation", ContentType, requestDTO);
        }
    }
}
