/*
 * Profile calls keyed by user id. Create is the exception and takes only its request. Most calls
 * return the full GetPelleriaUserProfileResponseDTO, while Update returns only the shared
 * ResponseDTO. UpdatePassword, ChangeUsername, SetQuestionLanguage and SetEmail share
 * UpdatePelleriaUserProfileRequestDTO, so the method chosen, not the DTO type, tells which field
 * is meant.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    public interface IPelleriaUserProfileService
    {
        /// <summary>
        /// q is passed as a plain string beside the user id, not as a request DTO.
        /// </summary>
        IAsyncResponse<FindOpponentResponseDTO> FindOpponents(long userId, string q);

        /// <summary>
        /// Sends the picture as a FileParameter upload rather than as a request DTO.
        /// </summary>
        IAsyncResponse<SetUserProfilePictureResponseDTO> SetPicture(long userId, FileParameter file);

        IAsyncResponse<GetPelleriaUserProfileResponseDTO> UpdatePassword(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO);

        IAsyncResponse<GetPelleriaUserProfileResponseDTO> ChangeUsername(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO);

        IAsyncResponse<GetPelleriaUserProfileResponseDTO> ConnectFacebook(long userId, ConnectWithFacebookRequestDTO requestDTO);

        /// <summary>
        /// Takes no request body: the user id alone is sent.
        /// </summary>
        IAsyncResponse<GetPelleriaUserProfileResponseDTO> DisconnectFacebook(long userId);

        IAsyncResponse<GetPelleriaUserProfileResponseDTO> SetQuestionLanguage(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO);

        IAsyncResponse<GetPelleriaUserProfileResponseDTO> SetTutorialCompleted(long userId, SetTutorialCompletedRequestDTO requestDTO);

        IAsyncResponse<GetPelleriaUserProfileResponseDTO> SetChatEnabled(long userId, SetChatEnabledRequestDTO requestDTO);

        IAsyncResponse<GetPelleriaUserProfileResponseDTO> SetEmail(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO);

        IAsyncResponse<GetPelleriaUserProfileResponseDTO> Get(long userId);

        IAsyncResponse<ResponseDTO> Update(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO);

        IAsyncResponse<CreatePelleriaUserProfileResponseDTO> Create(CreatePelleriaUserProfileRequestDTO requestDTO);
    }
}
