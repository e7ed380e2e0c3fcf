/*
 * Converts a failed server response into an ApplicationException.
 */
using System;

namespace Wellelor.Play.Protocol.Api.Shared
{
    public interface IReturnCodeMapper
    {
        ApplicationException ServerErrorToException(FailedResponseDTO failedResponse);
    }
}
