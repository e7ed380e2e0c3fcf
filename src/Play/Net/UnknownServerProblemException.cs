namespace Wellelor.Play.Net {
	/// <summary>
	/// No usable answer came from the server. Always uses application error code 1.
	/// </summary>
	public class UnknownServerProblemException : ServerException {
		public UnknownServerProblemException(string text) : base(1, text) {
		}
	}
}
