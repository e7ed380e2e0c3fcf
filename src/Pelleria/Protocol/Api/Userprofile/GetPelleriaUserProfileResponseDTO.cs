/*
 * Full user profile as the server returns it: id, username and email, flags for email
 * verification, Facebook link, premium and a set password, the coin balance, a picture URL and the
 * question language. Most calls in PelleriaUserProfileService return this type.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    public class GetPelleriaUserProfileResponseDTO : ResponseDTO
    {
        [JsonProperty("userId")]
        public long UserId { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("emailVerified")]
        public bool EmailVerified { get; set; }

        [JsonProperty("facebookConnected")]
        public bool FacebookConnected { get; set; }

        [JsonProperty("coinz")]
        public long Coinz { get; set; }

        [JsonProperty("premium")]
        public bool Premium { get; set; }

        [JsonProperty("passwordSet")]
        public bool PasswordSet { get; set; }

        [JsonProperty("pictureUrl")]
        public string PictureUrl { get; set; }

        [JsonProperty("questionLanguage")]
        public string QuestionLanguage { get; set; }
    }
}
