/*
 * Turns a failed server response into an ApplicationException, where the numeric ErrorCode picks
 * the exception type and ErrorMessage becomes its message. It overrides ErrorCodeMapper, and
 * PelleriaContext gives one instance to both HttpService objects it builds.
 */
using System;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Pelleria.Protocol.Shared
{
    /// <summary>
    /// Gives the exception of the server's error code.
    /// </summary>
    public class PelleriaErrorCodeMapper : ErrorCodeMapper
    {
        public override ApplicationException ServerErrorToException(FailedResponseDTO failedResponse)
        {
            // This is read before the switch, so a null failedResponse throws
            // NullReferenceException here; a null message is passed on as it is.
            string text = failedResponse.ErrorMessage;
            // The case labels are the ErrorCode constants, so a new code needs a constant there
            // and a case here; two constants with the same value would not compile as case labels.
            switch (failedResponse.ErrorCode)
            {
                case ErrorCode.NotFound: return new NotFoundException(text);
                case ErrorCode.UserLoginFailedException: return new UserLoginFailedException(text);
                case ErrorCode.WebApplicationError: return new WebApplicationException(text);
                case ErrorCode.AccessForbidden: return new AccessForbiddenException(text);
                case ErrorCode.SocketTimeoutException: return new SocketTimeoutException(text);
                case ErrorCode.Unauthorized: return new UnauthorizedException(text);
                case ErrorCode.UnsupportedOperation: return new UnsupportedOperationException(text);
                case ErrorCode.NotAllowedException: return new NotAllowedException(text);
                case ErrorCode.NotSupported: return new NotSupportedException(text);
                case ErrorCode.ReceiptExhausted: return new ReceiptExhaustedException(text);
                case ErrorCode.PelleriaInvalidReceipt: return new PelleriaInvalidReceiptException(text);
                case ErrorCode.ReceiptAlreadyUsed: return new ReceiptAlreadyUsedException(text);
                case ErrorCode.InvalidEmail: return new InvalidEmailException(text);
                case ErrorCode.EmailInUse: return new EmailInUseException(text);
                case ErrorCode.AlreadyWaitingForGame: return new AlreadyWaitingForGameException(text);
                case ErrorCode.AlreadyWaitingForRandomGame: return new AlreadyWaitingForRandomGameException(text);
                case ErrorCode.MaxGamesReachedForOpponent: return new MaxGamesReachedForOpponentException(text);
                case ErrorCode.MaxGamesReachedForYou: return new MaxGamesReachedForYouException(text);
                case ErrorCode.FacebookAlreadyConnected: return new FacebookAlreadyConnectedException(text);
                // Every code without a case ends here, with both code and text in the message:
                // code 13 with text x gives "Unknown server error code 13: x", and a null text
                // leaves the part after the colon empty.
                default: return new ApplicationException("Unknown server error code " + failedResponse.ErrorCode + ": " + text);
            }
        }
    }
}
