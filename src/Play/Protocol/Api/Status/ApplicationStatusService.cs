/*
 * Reports the server's application status by requesting /status through the injected service and
 * returning the pending response, whose DTO is a GetStatusResponseDTO.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;
using Newtonsoft.Json;

namespace Wellelor.Play.Protocol.Api.Status {
	public class ApplicationStatusService : IApplicationStatusService {

		private IAsyncService service;

		public ApplicationStatusService(IAsyncService service) {
			this.service = service;
		}

			/// <summary>
			/// Get current application status
			/// </summary>
			/// <returns>The callback</returns>
		public IAsyncResponse<GetStatusResponseDTO> GetStatus() {
			return this.service.Get<GetStatusResponseDTO>("/status");
		}
	}
}
