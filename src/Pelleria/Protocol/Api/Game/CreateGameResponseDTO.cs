/*
 * Answer to game creation, carrying the new game's id from gameId.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Game
{
    public class CreateGameResponseDTO : ResponseDTO
    {
        [JsonProperty("gameId")]
        public long GameId { get; set; }
    }
}
