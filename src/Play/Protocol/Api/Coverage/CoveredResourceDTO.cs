/*
 * JSON shape of one server resource in a coverage report, filled by Newtonsoft.Json through the
 * parameterless constructor. The JsonProperty strings are the wire keys: properties can be renamed
 * without changing the format, but those strings must match what the server sends.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Wellelor.Play.Protocol.Api.Coverage {
  	public class CoveredResourceDTO {

	    public CoveredResourceDTO() {}

		public CoveredResourceDTO(string httpMethod, string uri, string serviceType, string javaMethod, List<ReturnCodeDTO> codes) {
			this.HttpMethod = httpMethod;
			this.Uri = uri;
			this.ServiceType = serviceType;
			this.JavaMethod = javaMethod;
			this.Codes = codes;
		}

		[JsonProperty("m")]
		public string HttpMethod { get; set; }

		[JsonProperty("uri")]
		public string Uri { get; set; }

		[JsonProperty("s")]
		public string ServiceType { get; set; }

		[JsonProperty("t")]
		public string JavaMethod { get; set; }

		[JsonProperty("codes")]
		public List<ReturnCodeDTO> Codes { get; set; }
  	}
}
