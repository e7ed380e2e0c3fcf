/*
 * Declares one asynchronous call that fetches the application status.
 */
using Wellelor.Play.Net;

namespace Wellelor.Play.Protocol.Api.Status
{
    public interface IApplicationStatusService
    {
        IAsyncResponse<GetStatusResponseDTO> GetStatus();
    }
}
