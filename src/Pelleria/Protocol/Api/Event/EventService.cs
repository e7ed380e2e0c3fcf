using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Api.Event
{
    public class EventService : IEventService
    {
        private IAsyncService service;

        public EventService(IAsyncService service)
        {
            this.service = service;
        }

        /// <summary>
        /// The server hands out each pending event once.
        /// </summary>
        public IAsyncResponse<PullEventResponseDTO> Pull(long userId)
        {
            return this.service.Get<PullEventResponseDTO>("/event/" + userId);
        }
    }
}
