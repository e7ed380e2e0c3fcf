using System.Collections.Generic;
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    /// <summary>
    /// Each found user has only UserId and Username filled.
    /// </summary>
    public class FindOpponentResponseDTO : ResponseDTO
    {
        [JsonProperty("users")]
        public List<GetPelleriaUserProfileResponseDTO> Users { get; set; }
    }
}
