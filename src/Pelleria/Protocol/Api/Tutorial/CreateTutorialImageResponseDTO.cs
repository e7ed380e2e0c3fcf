/*
 * Tutorial response type with no members of its own beyond ResponseDTO.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Tutorial
{
    public class CreateTutorialImageResponseDTO : ResponseDTO
    {
    }
}
