/*
 * Response body giving the location of a created resource, read from the "location" key.
 */
using Newtonsoft.Json;
							   
namespace Wellelor.Play.Protocol.Api.Shared {
	public class CreatedResponseDTO : ResponseDTO {
		public CreatedResponseDTO() {
		}
		
		[JsonProperty("location")]
		public string Location { get; set; }
	}
}
