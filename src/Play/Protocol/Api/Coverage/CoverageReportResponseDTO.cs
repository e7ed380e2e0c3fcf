using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Wellelor.Play.Protocol.Api.Coverage {
	/// <summary>
	/// Listings of covered and uncovered server resources together with the covered percentage.
	/// </summary>
	public class CoverageReportResponseDTO : ResponseDTO {

		public CoverageReportResponseDTO() {}

		/// <summary>
		/// Short JSON keys must match the server's names exactly.
		/// </summary>
		[JsonProperty("cs")]
		public List<CoveredResourceDTO> CoveredResources { get; set; }
		
		[JsonProperty("us")]
		public List<CoveredResourceDTO> UncoveredResources { get; set; }

		/// <summary>
		/// A whole-number percentage.
		/// </summary>
		[JsonProperty("t")]
		public int CoveredPercent { get; set; }
	}
}
