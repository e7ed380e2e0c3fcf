using System.Collections.Generic;
using Newtonsoft.Json;
							   
namespace Wellelor.Play.Protocol.Api.Shared {
	/// <summary>
	/// Parsed from any non-2xx JSON reply, then handed to the return code mapper.
	/// </summary>
	public class FailedResponseDTO : ResponseDTO {
		public FailedResponseDTO() {}

		[JsonProperty("errorCode")]
		public int ErrorCode { get; set; }

		[JsonProperty("errorMessage")]
		public string ErrorMessage { get; set; }

		/// <summary> 
		/// The localized error message the server wishes to present to the user.
		/// </summary>
		[JsonProperty("userMessage")]
		public string UserMessage { get; set; }

		/// <summary>
		/// Both keys and values are object, so their runtime types come from the JSON reader.
		/// </summary>
		[JsonProperty("params")]
		public Dictionary<object, object> Params { get; set; }
	}
}
