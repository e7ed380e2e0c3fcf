/*
 * Server calls for a signed-in game, each returning an IAsyncResponse typed by its own response
 * DTO. Most calls pass screenWidth with the request; Create, InitiateGuess, CancelGuess and
 * UploadScreenshot do not. Get, AnswerInvite, StartRound and GiveUp all return GetGameResponseDTO,
 * so callers can handle those four through one path.
 */
using Wellelor.Play.Net;
using Wellelor.Pelleria.Protocol.Api.Game;
using Wellelor.Pelleria.Protocol.Api.Userprofile;

namespace Wellelor.Pelleria.Model.Game
{
    public interface ISignedInGameService
    {
        IAsyncResponse<GetGameResponseDTO> Get(int screenWidth);

        IAsyncResponse<GetGameResponseDTO> AnswerInvite(AnswerInviteRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<AnswerQuestionResponseDTO> AnswerQuestion(AnswerQuestionRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<BuyHintResponseDTO> BuyHint(BuyHintRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<CreateGameResponseDTO> Create(CreateGameRequestDTO requestDTO);

        IAsyncResponse<InitiateWordGuessResponseDTO> InitiateGuess(InitiateWordGuessReqeustDTO requestDTO);
        IAsyncResponse<GuessWordResponseDTO> Guess(GuessWordRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<CancelWordGuessResponseDTO> CancelGuess();

        /// <summary>
        /// The tile goes as a separate string reference outside the request DTO.
        /// </summary>
        IAsyncResponse<SelectQuestionResponseDTO> SelectQuestion(string tileRef, SelectQuestionRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<GetGameResponseDTO> StartRound(StartRoundRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<UseLifelineResponseDTO> UseLifeline(UseLifelineRequestDTO requestDTO, int screenWidth);
        
        IAsyncResponse<CloseGameResponseDTO> CloseGame(CloseGameRequestDTO requestDTO, int screenWidth);

        IAsyncResponse<GetGameResponseDTO> GiveUp(GiveUpGameRequestDTO requestDTO, int screenWidth);

        /// <summary>
        /// Takes the user id as a long, not a UserId.
        /// </summary>
        IAsyncResponse<UploadScreenshotResponseDTO> UploadScreenshot(long userId, FileParameter file);
    }
}
