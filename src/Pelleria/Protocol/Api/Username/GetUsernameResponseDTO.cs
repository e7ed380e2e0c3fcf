/*
 * Answer to a username lookup: the id of the user holding the name, and the name itself.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Username
{
    public class GetUsernameResponseDTO : ResponseDTO
    {
        [JsonProperty("userId")]
        public long UserId { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }
    }
}
