/*
 * Arena-mode remote calls, each returning an IAsyncResponse typed to its own result DTO. Queue
 * calls are keyed by a spot id, game calls by a game id, and per-player calls by a user id.
 * BuyBackStar is the only one that also sends the client's screen width.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Arena
{
    public interface IArenaService
    {
        IAsyncResponse<QueueForArenaResponseDTO> QueueForArena(QueueForArenaRequestDTO requestDTO);

        IAsyncResponse<TimeoutArenaGameResponseDTO> TimeoutGame(long gameId, TimeoutArenaGameRequestDTO requestDTO);

        /// <summary>
        /// Takes the same spotId that ExitArenaQueue takes.
        /// </summary>
        IAsyncResponse<FindMatchInArenaQueueResponseDTO> FindMatchInQueue(long spotId, FindMatchInArenaQueueRequestDTO requestDTO);

        /// <summary>
        /// Takes only the spot id and sends no request body.
        /// </summary>
        IAsyncResponse<ExitArenaQueueResponseDTO> ExitArenaQueue(long spotId);

        IAsyncResponse<GetArenaUserInfoResponseDTO> GetArenaUserInfo(long userId);

        IAsyncResponse<GetArenaGameResponseDTO> GetArenaGame(long userId);

        IAsyncResponse<BuyBackStarResponseDTO> BuyBackStar(long userId, long gameId, BuyBackStarReqeustDTO requestDTO, int screenWidth);

        IAsyncResponse<EnterNextArenaChallengeResponseDTO> EnterNextChallenge(long userId, EnterNextArenaChallengeRequestDTO requestDTO);

        IAsyncResponse<BuyEntryTicketResponseDTO> BuyEntryTicket(long userId, BuyEntryTicketRequestDTO requestDTO);
    }
}
