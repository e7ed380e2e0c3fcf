/*
 * A request type inheriting RequestDTO with no members declared here.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Component.Protocol.Login.Api.Token
{
    public class ValidateMagicLinkRequestDTO : RequestDTO
    {
    }
}
