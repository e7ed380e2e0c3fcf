/*
 * Exception that carries a numeric application error code beside its message; the one-argument
 * constructor leaves the message to the base class default.
 */
using System;
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Play.Net {
	/// <summary>
	/// The API respond with an application error.
	/// </summary>
	public class ServerException : ApplicationException {

		private int errorCode;
		
		public ServerException(int errorCode, string text) : base(text) {
			this.errorCode = errorCode;
		}

		public ServerException(int errorCode) {
			this.errorCode = errorCode;
		}

		public int PlayErrorCode { get {return errorCode;}} 
	}
}
