/*
 * Declares no members of its own; anything it carries comes from RequestDTO.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Shared
{
    public class RemindPlayersRequestDTO : RequestDTO
    {
    }
}
