/*
 * Remote calls for one game. Most take the game id, the acting user id, a request DTO and the
 * client's screen width, and answer with a DTO typed to the action. AnswerInvite, StartRound,
 * Giveup and Get all return the same GetGameResponseDTO. InitiateGuess and CancelGuess omit the
 * screen width, and Create takes only its request.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Game
{
    public interface IGameService
    {
        IAsyncResponse<GuessWordResponseDTO> Guess(long gameId, long userId, GuessWordRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<GetGameResponseDTO> AnswerInvite(long gameId, long userId, AnswerInviteRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<UseLifelineResponseDTO> UseLifeline(long gameId, long userId, UseLifelineRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<InitiateWordGuessResponseDTO> InitiateGuess(long gameId, long userId, InitiateWordGuessReqeustDTO requestDTO);

        IAsyncResponse<CancelWordGuessResponseDTO> CancelGuess(long gameId, long userId);

        IAsyncResponse<GetGameResponseDTO> StartRound(long gameId, long userId, StartRoundRequestDTO requestDTO, int screenWidth);

        /// <summary>
        /// The tile is chosen by the tileRef string, which is passed beside the request body and
        /// not inside it.
        /// </summary>
        IAsyncResponse<SelectQuestionResponseDTO> SelectQuestion(long gameId, long userId, string tileRef, SelectQuestionRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<AnswerQuestionResponseDTO> AnswerQuestion(long gameId, long userId, AnswerQuestionRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<BuyHintResponseDTO> BuyHint(long gameId, long userId, BuyHintRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<CloseGameResponseDTO> CloseGame(long gameId, long userId, CloseGameRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<GetGameResponseDTO> Giveup(long gameId, long userId, GiveUpGameRequestDTO requestDTO, int screenWidth);

        /// <summary>
        /// Keyed by user id only, with no game id, and returns a DTO type from the Userprofile
        /// namespace.
        /// </summary>
        IAsyncResponse<Userprofile.UploadScreenshotResponseDTO> UploadScreenshot(long userId, FileParameter file);

        /// <summary>
        /// Needs no request DTO: the ids and the screen width are the whole input.
        /// </summary>
        IAsyncResponse<GetGameResponseDTO> Get(long gameId, long userId, int screenWidth);

        IAsyncResponse<CreateGameResponseDTO> Create(CreateGameRequestDTO requestDTO);
    }
}
