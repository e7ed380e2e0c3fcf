/*
 * Database calls that all return the shared ResponseDTO. Two of them take DTOs from the Admin
 * namespace, one takes a HackFacebookDTO, and Drop takes no input.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Test
{
    public interface ITestDatabaseService
    {
        IAsyncResponse<ResponseDTO> HackFacebook(HackFacebookDTO requestDTO);

        IAsyncResponse<ResponseDTO> BackdateGame(Admin.BackdateGameDTO requestDTO);

        IAsyncResponse<ResponseDTO> BackdatePlayerSelection(Admin.ModifyPlayerSelectionTimestamDTO requestDTO);

        IAsyncResponse<ResponseDTO> Drop();
    }
}
