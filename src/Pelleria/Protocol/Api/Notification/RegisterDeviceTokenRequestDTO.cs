/*
 * Notification request type with no members of its own beyond RequestDTO.
 */
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Api.Notification
{
    public class RegisterDeviceTokenRequestDTO : RequestDTO
    {
    }
}
