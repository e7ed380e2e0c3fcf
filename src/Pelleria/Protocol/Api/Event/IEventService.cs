/*
 * One call that pulls events for a single user id and returns them as a PullEventResponseDTO.
 */
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Event
{
    public interface IEventService
    {
        IAsyncResponse<PullEventResponseDTO> Pull(long userId);
    }
}
