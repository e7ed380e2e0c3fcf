/*
 * Game request body sent by Guess; declares no members beyond RequestDTO.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Game
{
    public class GuessWordRequestDTO : RequestDTO
    {
    }
}
