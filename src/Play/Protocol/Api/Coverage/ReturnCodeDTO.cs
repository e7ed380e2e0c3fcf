/*
 * One return code a covered resource can produce, pairing an HTTP status with an application error
 * code and a type name under the keys s, e and t.
 */
using Newtonsoft.Json;

namespace Wellelor.Play.Protocol.Api.Coverage {
	public class ReturnCodeDTO {

		public ReturnCodeDTO() {}
		
		public ReturnCodeDTO(int statusCode, int errorCode, string javaType) {
			this.StatusCode = statusCode;
			this.ErrorCode = errorCode;
			this.JavaType = javaType;
		}

		[JsonProperty("s")]
		public int StatusCode { get; set; }

		[JsonProperty("e")]
		public int ErrorCode { get; set; }

		[JsonProperty("t")]
		public string JavaType { get; set; }
	}
}
