/*
 * Requests the server status on each CheckStatus call and only logs the result: the reported state
 * on success, or the status code on failure. Nothing is stored or returned, so callers get no
 * answer from it.
 */
using Wellelor.Play.Log;
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Status;

namespace Wellelor.Pelleria.Model
{
    /// <summary>
    /// Asks the server for its status and logs the state it is in.
    /// </summary>
    public class CheckAppStatusModel : ICheckAppStatusModel
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(CheckAppStatusModel));

        private readonly IApplicationStatusService statusService;

        public CheckAppStatusModel(IApplicationStatusService statusService)
        {
            this.statusService = statusService;
        }

        public void CheckStatus()
        {
            statusService.GetStatus().Callback(response => {
                if (response.Success)
                    log.Debug("Server state: {0}", response.DTO.State);
                else
                    log.Warning("Server state unknown: {0}", response.StatusCode);
            });
        }
    }
}
