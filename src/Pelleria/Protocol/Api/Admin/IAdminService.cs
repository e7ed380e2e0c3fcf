/*
 * Admin calls to the backend, each returning an IAsyncResponse whose payload type is fixed per
 * method. GetConfig is the only call with no input, and CreateTutorialImage is the only one that
 * sends an uploaded FileParameter together with its request DTO.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Admin
{
    public interface IAdminService
    {
        IAsyncResponse<ResponseDTO> SetMaintenanceMode(SetMaintenanceModeRequestDTO requestDTO);

        IAsyncResponse<CreateConfigurationResponseDTO> CreateConfig(CreateConfigurationRequestDTO requestDTO);

        /// <summary>
        /// Uses the same Shared request and Gamereminder response pair as
        /// IGameReminderService.RemindGamers.
        /// </summary>
        IAsyncResponse<Gamereminder.GameReminderResponseDTO> GameReminder(Shared.RemindPlayersRequestDTO requestDTO);

        IAsyncResponse<ResponseDTO> CreateTutorialData(CreateTutorialDataRequestDTO requestDTO);

        IAsyncResponse<Tutorial.CreateTutorialImageResponseDTO> CreateTutorialImage(FileParameter file, CreateTutorialImageRequestDTO request);

        IAsyncResponse<GetConfigurationResponseDTO> GetConfig();
    }
}
