/*
 * Empty base type with only a public parameterless constructor.
 */
using Newtonsoft.Json;

namespace Wellelor.Play.Protocol.Api.Shared {
	public class DTO {
		public DTO() {}
	}
}
