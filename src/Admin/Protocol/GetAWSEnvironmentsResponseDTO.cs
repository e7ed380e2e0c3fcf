/*
 * An empty response type deriving from ResponseDTO, with no members of its own.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Admin.Protocol
{
    public class GetAWSEnvironmentsResponseDTO : ResponseDTO
    {
    }
}
