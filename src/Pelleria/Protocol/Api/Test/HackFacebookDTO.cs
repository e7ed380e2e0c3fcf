/*
 * Request type in the Test namespace with no members beyond RequestDTO.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Test
{
    public class HackFacebookDTO : RequestDTO
    {
    }
}
