using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Username
{
    public class GetUsernameResponseDTO : ResponseDTO
    {
    }
}
