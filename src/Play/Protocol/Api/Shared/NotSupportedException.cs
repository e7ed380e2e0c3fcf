/*
 * Server exception with its error code fixed at 12; only the message comes from the caller.
 */
using System;
using Wellelor.Play.Net;

namespace Wellelor.Play.Protocol.Api.Shared
{
	public class NotSupportedException : ServerException
	{
		public NotSupportedException(string text) : base(12,text)
		{
		}
	}
}
