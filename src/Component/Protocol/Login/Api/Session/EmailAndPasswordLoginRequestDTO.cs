/*
 * An empty request type deriving from RequestDTO, with no members of its own.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Component.Protocol.Login.Api.Session
{
    public class EmailAndPasswordLoginRequestDTO : RequestDTO
    {
    }
}
