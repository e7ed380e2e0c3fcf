namespace Wellelor.Play.Protocol.Api.Shared {
	/// <summary>
	/// Base of every reply; a reply with no body is a plain ResponseDTO.
	/// </summary>
	public class ResponseDTO : DTO {
		public ResponseDTO() {}
	}
}
