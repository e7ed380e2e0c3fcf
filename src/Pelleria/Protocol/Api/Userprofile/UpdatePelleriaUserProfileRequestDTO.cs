using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    /// <summary>
    /// Each update call fills the one field it changes and leaves the others null.
    /// </summary>
    public class UpdatePelleriaUserProfileRequestDTO : RequestDTO
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("questionLanguage")]
        public string QuestionLanguage { get; set; }
    }
}
