/*
 * Declares asynchronous magic-link calls: create a link from an email request, then fetch it or
 * validate it by its id.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Component.Protocol.Login.Api.Token
{
    public interface IMagicLinkService
    {
        /// <summary>
        /// Validation needs both the link id and a request body.
        /// </summary>
        IAsyncResponse<ResponseDTO> Validate(string magicLinkId, ValidateMagicLinkRequestDTO requestDTO);

        IAsyncResponse<GetMagicLinkResponseDTO> Get(string magicLinkId);

        IAsyncResponse<CreateMagicLinkResponseDTO> Create(CreateMagicLinkByEmailRequestDTO requestDTO);
    }
}
