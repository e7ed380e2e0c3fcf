/*
 * Request body for creating a game, pairing the caller's user id with an opponent id; both are
 * serialized as JSON numbers under userId and opponentUserId.
 */
using Newtonsoft.Json;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Game
{
    /// <summary>
    /// An OpponentUserId of 0 asks for a random opponent.
    /// </summary>
    public class CreateGameRequestDTO : RequestDTO
    {
        public CreateGameRequestDTO(long userId, long opponentUserId)
        {
            UserId = userId;
            OpponentUserId = opponentUserId;
        }

        [JsonProperty("userId")]
        public long UserId { get; set; }

        [JsonProperty("opponentUserId")]
        public long OpponentUserId { get; set; }
    }
}
