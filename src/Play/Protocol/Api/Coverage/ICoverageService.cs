/*
 * Declares one asynchronous call that fetches a coverage report.
 */
using Wellelor.Play.Net;

namespace Wellelor.Play.Protocol.Api.Coverage
{
    public interface ICoverageService
    {
        IAsyncResponse<CoverageReportResponseDTO> GetCoverage();
    }
}
