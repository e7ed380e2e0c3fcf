/*
 * Maps profile actions onto REST calls under /userprofile on the shared IAsyncService. Creation
 * posts to the bare /userprofile, and every other call puts the user id in the path, often
 * followed by a sub-resource such as password, username, facebook or email. JSON bodies go with
 * application/json; SetPicture uploads multipart, and Get and DisconnectFacebook send no body.
 * Most calls answer with the full profile, while Update expects an empty 204 answer.
 */
using System;
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    public class PelleriaUserProfileService : IPelleriaUserProfileService
    {
        private const string ContentType = "application/json";

        private IAsyncService service;

        public PelleriaUserProfileService(IAsyncService service)
        {
            this.service = service;
        }

        public IAsyncResponse<FindOpponentResponseDTO> FindOpponents(long userId, string q)
        {
            // The search text is escaped into the query, so a&b becomes ?q=a%26b and cannot add
            // parameters; a null q throws ArgumentNullException from Uri.EscapeDataString before
            // any request.
            return this.service.Get<FindOpponentResponseDTO>("/userprofile/" + userId + "/opponents?q=" + Uri.EscapeDataString(q));
        }

        public IAsyncResponse<SetUserProfilePictureResponseDTO> SetPicture(long userId, FileParameter file)
        {
            // Multipart upload rather than JSON, so no content type is passed here.
            return this.service.PostMultipart<SetUserProfilePictureResponseDTO>("/userprofile/" + userId + "/picture", file);
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> UpdatePassword(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO)
        {
            // Password, username, question language and email changes all send
            // UpdatePelleriaUserProfileRequestDTO and differ only in the sub-path.
            return this.service.Put<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId + "/password", ContentType, requestDTO);
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> ChangeUsername(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO)
        {
            return this.service.Put<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId + "/username", ContentType, requestDTO);
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> ConnectFacebook(long userId, ConnectWithFacebookRequestDTO requestDTO)
        {
            // Connecting puts the token to /facebook, and disconnecting sends DELETE to the same
            // path; both answer with the profile.
            return this.service.Put<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId + "/facebook", ContentType, requestDTO);
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> DisconnectFacebook(long userId)
        {
            return this.service.Delete<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId + "/facebook");
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> SetQuestionLanguage(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO)
        {
            return this.service.Put<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId + "/questionlanguage", ContentType, requestDTO);
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> SetTutorialCompleted(long userId, SetTutorialCompletedRequestDTO requestDTO)
        {
            // For user 42 this puts to /userprofile/42/tutorial.
            return this.service.Put<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId + "/tutorial", ContentType, requestDTO);
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> SetChatEnabled(long userId, SetChatEnabledRequestDTO requestDTO)
        {
            return this.service.Put<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId + "/chat", ContentType, requestDTO);
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> SetEmail(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO)
        {
            return this.service.Put<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId + "/email", ContentType, requestDTO);
        }

        public IAsyncResponse<GetPelleriaUserProfileResponseDTO> Get(long userId)
        {
            // GET on the bare profile path, such as /userprofile/42.
            return this.service.Get<GetPelleriaUserProfileResponseDTO>("/userprofile/" + userId);
        }

        /// <summary>
        /// The server answers 204 No Content.
        /// </summary>
        public IAsyncResponse<ResponseDTO> Update(long userId, UpdatePelleriaUserProfileRequestDTO requestDTO)
        {
            // Same path as Get but sent as PUT; for user 42 it is /userprofile/42.
            return this.service.Put<ResponseDTO>("/userprofile/" + userId, ContentType, requestDTO);
        }

        public IAsyncResponse<CreatePelleriaUserProfileResponseDTO> Create(CreatePelleriaUserProfileRequestDTO requestDTO)
        {
            // The only call here without a user id in the path; the new id comes back in
            // CreatePelleriaUserProfileResponseDTO.
            return this.service.Post<CreatePelleriaUserProfileResponseDTO>("/userprofile", ContentType, requestDTO);
        }
    }
}
