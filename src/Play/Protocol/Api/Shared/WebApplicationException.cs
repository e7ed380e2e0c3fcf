/*
 * Server exception with its error code fixed at 4; only the message comes from the caller.
 */
using Wellelor.Play.Net;

namespace Wellelor.Play.Protocol.Api.Shared
{
	public class WebApplicationException : ServerException
	{
		public WebApplicationException(string text) : base(4,text)
		{
		}
	}
}
