/*
 * Fetches content by blob id. The result type is only the shared base ResponseDTO.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Blob
{
    public interface IBlobService
    {
        IAsyncResponse<ResponseDTO> GetContent(string blobId);
    }
}
