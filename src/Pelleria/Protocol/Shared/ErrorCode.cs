/*
 * Names the integer codes that PelleriaErrorCodeMapper switches on, and each constant has its own
 * case and exception type there.
 */
namespace Wellelor.Pelleria.Protocol.Shared
{
    /// <summary>
    /// The server's application error codes, as sent in FailedResponseDTO.ErrorCode.
    /// WebApplicationError and NotSupported keep the codes of Wellelor.Play's own exceptions.
    /// </summary>
    public static class ErrorCode
    {
        /// <summary>
        /// The values have gaps: 0, 1, 10, 11 and 13 to 19 have no name here, and the mapper turns
        /// any code without a name into a plain ApplicationException with an unknown-code message.
        /// </summary>
        public const int NotFound = 2;
        public const int UserLoginFailedException = 3;
        public const int WebApplicationError = 4;
        public const int AccessForbidden = 5;
        public const int SocketTimeoutException = 6;
        public const int Unauthorized = 7;
        public const int UnsupportedOperation = 8;
        public const int NotAllowedException = 9;
        public const int NotSupported = 12;
        public const int ReceiptExhausted = 20;
        public const int PelleriaInvalidReceipt = 21;
        public const int ReceiptAlreadyUsed = 22;
        public const int InvalidEmail = 23;
        public const int EmailInUse = 24;
        public const int AlreadyWaitingForGame = 25;
        public const int AlreadyWaitingForRandomGame = 26;
        public const int MaxGamesReachedForOpponent = 27;
        public const int MaxGamesReachedForYou = 28;
        public const int FacebookAlreadyConnected = 29;
    }
}
