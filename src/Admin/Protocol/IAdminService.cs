/*
 * Declares one callback-style call that fetches environments and hands the typed response to the
 * given callback.
 */
using Wellelor.Play.Net;

namespace Wellelor.Admin.Protocol
{
    public interface IAdminService
    {
        void GetEnvironments(AsyncServiceCallback<GetAWSEnvironmentsResponseDTO> callback);
    }
}
