/*
 * Server calls for the arena, each returning an IAsyncResponse with its own response DTO. Queue
 * entry, match lookup and exit use a spot id, while timeout and star buy-back use a game id.
 * Challenge and ticket purchases take request DTOs.
 */
using Wellelor.Play.Net;
using Wellelor.Pelleria.Protocol.Api.Arena;

namespace Wellelor.Pelleria.Model.Game
{
    public interface ISignedInArenaService
    {
        IAsyncResponse<ExitArenaQueueResponseDTO> ExitArenaQueue(long spotId);
        IAsyncResponse<GetArenaUserInfoResponseDTO> GetArenaUserInfo();
        IAsyncResponse<GetArenaGameResponseDTO> GetArenaGame();
        IAsyncResponse<QueueForArenaResponseDTO> QueueForArena();
        IAsyncResponse<FindMatchInArenaQueueResponseDTO> FindMatchInQueue(long spotId);
        IAsyncResponse<TimeoutArenaGameResponseDTO> TimeoutGame(long gameId);
        /// <summary>
        /// The only arena call that takes screenWidth, as the game service calls that return game
        /// data do.
        /// </summary>
        IAsyncResponse<BuyBackStarResponseDTO> BuyBackStar(long gameId, BuyBackStarReqeustDTO requestDTO, int screenWidth);
        IAsyncResponse<EnterNextArenaChallengeResponseDTO> EnterNextChallenge(EnterNextArenaChallengeRequestDTO requestDTO);
        IAsyncResponse<BuyEntryTicketResponseDTO> BuyEntryTicket(BuyEntryTicketRequestDTO requestDTO);
    }
}
