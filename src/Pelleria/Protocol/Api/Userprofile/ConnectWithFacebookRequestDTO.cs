/*
 * Request body for ConnectFacebook, carrying one access token under the JSON key accessToken.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    public class ConnectWithFacebookRequestDTO : RequestDTO
    {
        public ConnectWithFacebookRequestDTO(string accessToken)
        {
            AccessToken = accessToken;
        }

        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
    }
}
