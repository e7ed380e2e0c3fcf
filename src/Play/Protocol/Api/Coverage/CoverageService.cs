/*
 * Fetches the server's coverage report through the injected service with a GET on /test/coverage,
 * returning the pending response for the caller.
 */
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;
using Newtonsoft.Json;

namespace Wellelor.Play.Protocol.Api.Coverage {
	public class CoverageService : ICoverageService {

		private IAsyncService service;

		public CoverageService(IAsyncService service) {
			this.service = service;
		}

		public IAsyncResponse<CoverageReportResponseDTO> GetCoverage() {
			return this.service.Get<CoverageReportResponseDTO>("/test/coverage");
		}
	}
}
