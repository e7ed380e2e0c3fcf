using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Userprofile
{
    public class CreatePelleriaUserProfileResponseDTO : ResponseDTO
    {
    }
}
