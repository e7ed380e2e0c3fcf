/*
 * A response with one field, read from the JSON key pictureUrl into PictureUrl by Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    public class SetUserProfilePictureResponseDTO : ResponseDTO
    {
        [JsonProperty("pictureUrl")]
        public string PictureUrl { get; set; }
    }
}
