/*
 * Server status report read from short JSON keys, with string constants for the states that State
 * is compared against.
 */
using Wellelor.Play.Protocol.Api.Shared;
using Newtonsoft.Json;

namespace Wellelor.Play.Protocol.Api.Status {
	public class GetStatusResponseDTO : ResponseDTO {
		public const string UNCONFIGURED_STATE = "unconfigured";
		public const string RUNNING_STATE = "running";
		public const string MAINTENANCE_STATE = "maintenance";
		public const string ERROR_STATE = "error";
		public const string UNKNOWN_STATE = "unknown";

		public GetStatusResponseDTO() {
		}

		[JsonProperty("e")]
		public string EnvironmentId { get; set; }

		[JsonProperty("pv")]
		public string ProtocolVersion { get; set; }

		[JsonProperty("v")]
		public string ServerVersion { get; set; }

		[JsonProperty("bn")]
		public int BuildNumber { get; set; }

		[JsonProperty("bd")]
		public string BuildDate { get; set; }

		/// <summary>
		/// Compare this with the *_STATE constants; as a plain string, a value the server sends
		/// that matches none of them is kept as is, not rejected.
		/// </summary>
		[JsonProperty("es")]
		public string State { get; set; }
	}
}
