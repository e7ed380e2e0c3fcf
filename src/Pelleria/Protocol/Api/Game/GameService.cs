/*
 * Maps game actions onto REST calls on the shared IAsyncService. Most per-game calls address
 * /game/{gameId}/{userId} plus an action suffix built by GameUrl, and most of those append a
 * screenWidth query parameter through Width; InitiateGuess and CancelGuess do not. The /guess
 * suffix takes three verbs: PUT to initiate, POST to submit and DELETE to cancel. Create and
 * UploadScreenshot use paths outside the per-game scheme.
 */
using System;
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Game
{
    public class GameService : IGameService
    {
        private const string ContentType = "application/json";

        private IAsyncService service;

        public GameService(IAsyncService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Joins the parts with no separator before action, so action must start with a slash or be
        /// empty; gameId 7, userId 3 and /guess give /game/7/3/guess.
        /// </summary>
        private static string GameUrl(long gameId, long userId, string action)
        {
            return "/game/" + gameId + "/" + userId + action;
        }

        /// <summary>
        /// The result begins with ?, so it has to be appended after the whole path and only once;
        /// 720 gives ?screenWidth=720.
        /// </summary>
        private static string Width(int screenWidth)
        {
            return "?screenWidth=" + screenWidth;
        }

        public IAsyncResponse<GuessWordResponseDTO> Guess(long gameId, long userId, GuessWordRequestDTO requestDTO, int screenWidth)
        {
            // Game 7, user 3 and width 720 post to /game/7/3/guess?screenWidth=720.
            return this.service.Post<GuessWordResponseDTO>(GameUrl(gameId, userId, "/guess") + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<GetGameResponseDTO> AnswerInvite(long gameId, long userId, AnswerInviteRequestDTO requestDTO, int screenWidth)
        {
            return this.service.Post<GetGameResponseDTO>(GameUrl(gameId, userId, "/invite") + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<UseLifelineResponseDTO> UseLifeline(long gameId, long userId, UseLifelineRequestDTO requestDTO, int screenWidth)
        {
            return this.service.Post<UseLifelineResponseDTO>(GameUrl(gameId, userId, "/lifeline") + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<InitiateWordGuessResponseDTO> InitiateGuess(long gameId, long userId, InitiateWordGuessReqeustDTO requestDTO)
        {
            // Same /guess path as Guess, but sent as PUT and without the width parameter.
            return this.service.Put<InitiateWordGuessResponseDTO>(GameUrl(gameId, userId, "/guess"), ContentType, requestDTO);
        }

        public IAsyncResponse<CancelWordGuessResponseDTO> CancelGuess(long gameId, long userId)
        {
            // DELETE with neither body nor content type.
            return this.service.Delete<CancelWordGuessResponseDTO>(GameUrl(gameId, userId, "/guess"));
        }

        public IAsyncResponse<GetGameResponseDTO> StartRound(long gameId, long userId, StartRoundRequestDTO requestDTO, int screenWidth)
        {
            return this.service.Post<GetGameResponseDTO>(GameUrl(gameId, userId, "/round") + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<SelectQuestionResponseDTO> SelectQuestion(long gameId, long userId, string tileRef, SelectQuestionRequestDTO requestDTO, int screenWidth)
        {
            // The tile reference is escaped so that characters such as slash or question mark stay
            // inside one path segment; a tile ref of A 1 becomes /tile/A%201.
            return this.service.Post<SelectQuestionResponseDTO>(GameUrl(gameId, userId, "/tile/" + Uri.EscapeDataString(tileRef)) + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<AnswerQuestionResponseDTO> AnswerQuestion(long gameId, long userId, AnswerQuestionRequestDTO requestDTO, int screenWidth)
        {
            return this.service.Post<AnswerQuestionResponseDTO>(GameUrl(gameId, userId, "/answer") + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<BuyHintResponseDTO> BuyHint(long gameId, long userId, BuyHintRequestDTO requestDTO, int screenWidth)
        {
            return this.service.Post<BuyHintResponseDTO>(GameUrl(gameId, userId, "/hint") + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<CloseGameResponseDTO> CloseGame(long gameId, long userId, CloseGameRequestDTO requestDTO, int screenWidth)
        {
            return this.service.Post<CloseGameResponseDTO>(GameUrl(gameId, userId, "/close") + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<GetGameResponseDTO> Giveup(long gameId, long userId, GiveUpGameRequestDTO requestDTO, int screenWidth)
        {
            return this.service.Post<GetGameResponseDTO>(GameUrl(gameId, userId, "/giveup") + Width(screenWidth), ContentType, requestDTO);
        }

        public IAsyncResponse<Userprofile.UploadScreenshotResponseDTO> UploadScreenshot(long userId, FileParameter file)
        {
            // Multipart upload whose path carries only the user id; the response type comes from
            // the Userprofile namespace.
            return this.service.PostMultipart<Userprofile.UploadScreenshotResponseDTO>("/game/screenshot/" + userId, file);
        }

        public IAsyncResponse<GetGameResponseDTO> Get(long gameId, long userId, int screenWidth)
        {
            // An empty action gives the bare game path, such as /game/7/3?screenWidth=720.
            return this.service.Get<GetGameResponseDTO>(GameUrl(gameId, userId, "") + Width(screenWidth));
        }

        public IAsyncResponse<CreateGameResponseDTO> Create(CreateGameRequestDTO requestDTO)
        {
            // The only call here with no ids in the path; both ids travel in the request body.
            return this.service.Post<CreateGameResponseDTO>("/game", ContentType, requestDTO);
        }
    }
}
