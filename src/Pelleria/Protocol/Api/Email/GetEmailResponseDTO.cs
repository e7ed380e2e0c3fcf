/*
 * Answer to GetEmail; the JSON key available fills the Available flag.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Email
{
    public class GetEmailResponseDTO : ResponseDTO
    {
        [JsonProperty("available")]
        public bool Available { get; set; }
    }
}
