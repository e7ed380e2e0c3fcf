/*
 * Abstract IReturnCodeMapper whose subclasses turn a failed response body into an
 * ApplicationException.
 */
using System;
using Wellelor.Play.Net;
using Wellelor.Play.Payment.Client;

namespace Wellelor.Play.Protocol.Api.Shared { 
	public abstract class ErrorCodeMapper : IReturnCodeMapper{

		abstract public ApplicationException ServerErrorToException(FailedResponseDTO failedResponse);
	}
}
