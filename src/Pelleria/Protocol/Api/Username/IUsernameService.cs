/*
 * Looks up the given username string and returns a GetUsernameResponseDTO.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Username
{
    public interface IUsernameService
    {
        IAsyncResponse<GetUsernameResponseDTO> GetUsername(string username);
    }
}
