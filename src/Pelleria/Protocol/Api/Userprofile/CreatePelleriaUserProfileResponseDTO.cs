using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    /// <summary>
    /// The server also sets the session id as the "sessionId" cookie.
    /// </summary>
    public class CreatePelleriaUserProfileResponseDTO : ResponseDTO
    {
        [JsonProperty("userId")]
        public long UserId { get; set; }

        [JsonProperty("sessionId")]
        public string SessionId { get; set; }
    }
}
