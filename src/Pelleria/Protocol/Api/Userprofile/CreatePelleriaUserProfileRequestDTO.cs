/*
 * Registration body with username, email and password, each serialized as a plain string under its
 * own key; this type does no checking of its own, as Username.IsValid is separate.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    public class CreatePelleriaUserProfileRequestDTO : RequestDTO
    {
        public CreatePelleriaUserProfileRequestDTO(string username, string email, string password)
        {
            Username = username;
            Email = email;
            Password = password;
        }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }
    }
}
