namespace Wellelor.Play.Protocol.Api.Shared {
	/// <summary>
	/// Base of every request body.
	/// </summary>
	public class RequestDTO : DTO {
		public RequestDTO() {}
	}
}
