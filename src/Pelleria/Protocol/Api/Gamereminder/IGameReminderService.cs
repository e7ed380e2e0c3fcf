/*
 * Takes a shared RemindPlayersRequestDTO and returns a GameReminderResponseDTO.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Gamereminder
{
    public interface IGameReminderService
    {
        IAsyncResponse<GameReminderResponseDTO> RemindGamers(Shared.RemindPlayersRequestDTO requestDTO);
    }
}
