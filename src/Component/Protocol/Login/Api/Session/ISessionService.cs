/*
 * Declares asynchronous session calls: invalidating or fetching a session by its id, plus five
 * login routes that each take a request DTO and return a login response. Each call returns an
 * IAsyncResponse handle, so callers choose between a callback, Get or Await to read the result.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Component.Protocol.Login.Api.Session
{
    public interface ISessionService
    {
        IAsyncResponse<ResponseDTO> Invalidate(string sessionId);

        /// <summary>
        /// Takes the adid value alongside the session id.
        /// </summary>
        IAsyncResponse<GetSessionResponseDTO> GetSession(string sessionId, string adid);

        IAsyncResponse<LoginResponseDTO> UsernameAndPasswordLogin(UsernameAndPasswordLoginRequestDTO requestDTO);

        IAsyncResponse<LoginResponseDTO> KnowledgeNetworkLogin(KnowledgeNetworkLoginRequestDTO requestDTO);

        IAsyncResponse<LoginResponseDTO> EmailAndPasswordLogin(EmailAndPasswordLoginRequestDTO requestDTO);

        IAsyncResponse<LoginResponseDTO> TokenLogin(TokenLoginRequestDTO requestDTO);

        IAsyncResponse<LoginResponseDTO> FacebookLogin(FacebookLoginRequestDTO requestDTO);
    }
}
