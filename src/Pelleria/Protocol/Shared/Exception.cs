/*
 * Defines the server's typed exceptions. Each class derives from ServerException and has one
 * constructor. That constructor passes the caller's message text and one fixed ErrorCode member to
 * the base, so a thrower picks the error code by picking the class. No class adds fields, logic or
 * an inner-exception overload, so any further behaviour comes from ServerException.
 */
using System;
using Wellelor.Play.Net;

namespace Wellelor.Pelleria.Protocol.Shared
{
    public class NotFoundException : ServerException
    {
        public NotFoundException(string text)
            : base(ErrorCode.NotFound, text)
        {
        }

    }


    public class WebApplicationException : ServerException
    {
        public WebApplicationException(string text)
            : base(ErrorCode.WebApplicationError, text)
        {
        }

    }

    /// <summary>
    /// Inside this namespace, this name refers to this class rather than
    /// System.NotSupportedException, even with the using System directive. The C# compiler looks in
    /// the enclosing namespace before namespaces imported by using directives. Code elsewhere that
    /// imports both namespaces must qualify the name.
    /// </summary>
    public class NotSupportedException : ServerException
    {
        public NotSupportedException(string text)
            : base(ErrorCode.NotSupported, text)
        {
        }

    }

    public class UserLoginFailedException : ServerException
    {
        public UserLoginFailedException(string text)
            : base(ErrorCode.UserLoginFailedException, text)
        {
        }

    }

    public class AccessForbiddenException : ServerException
    {
        public AccessForbiddenException(string text)
            : base(ErrorCode.AccessForbidden, text)
        {
        }

    }

    public class SocketTimeoutException : ServerException
    {
        public SocketTimeoutException(string text)
            : base(ErrorCode.SocketTimeoutException, text)
        {
        }

    }

    public class UnauthorizedException : ServerException
    {
        public UnauthorizedException(string text)
            : base(ErrorCode.Unauthorized, text)
        {
        }

    }

    /// <summary>
    /// This class carries ErrorCode.UnsupportedOperation, which is a different member from the
    /// NotSupported code above. Code that matches on the code must check the one that was actually
    /// thrown.
    /// </summary>
    public class UnsupportedOperationException : ServerException
    {
        public UnsupportedOperationException(string text) : base(ErrorCode.UnsupportedOperation, text)
        {
        }
    }

    public class NotAllowedException : ServerException
    {
        public NotAllowedException(string text) : base(ErrorCode.NotAllowedException, text)
        {
        }
    }

    /// <summary>
    /// The three receipt exceptions that begin here each carry their own ErrorCode member, so
    /// callers can tell them apart by code alone.
    /// </summary>
    public class ReceiptExhaustedException : ServerException
    {
        public ReceiptExhaustedException(string text) : base(ErrorCode.ReceiptExhausted, text)
        {
        }
    }

    public class PelleriaInvalidReceiptException : ServerException
    {
        public PelleriaInvalidReceiptException(string text) : base(ErrorCode.PelleriaInvalidReceipt, text)
        {
        }
    }

    public class ReceiptAlreadyUsedException : ServerException
    {
        public ReceiptAlreadyUsedException(string text) : base(ErrorCode.ReceiptAlreadyUsed, text)
        {
        }
    }

    public class InvalidEmailException : ServerException
    {
        public InvalidEmailException(string text) : base(ErrorCode.InvalidEmail, text)
        {
        }
    }

    public class EmailInUseException : ServerException
    {
        public EmailInUseException(string text) : base(ErrorCode.EmailInUse, text)
        {
        }
    }

    public class AlreadyWaitingForGameException : ServerException
    {
        public AlreadyWaitingForGameException(string text) : base(ErrorCode.AlreadyWaitingForGame, text)
        {
        }
    }

    public class AlreadyWaitingForRandomGameException : ServerException
    {
        public AlreadyWaitingForRandomGameException(string text) : base(ErrorCode.AlreadyWaitingForRandomGame, text)
        {
        }
    }

    /// <summary>
    /// This class and the next one differ only in which ErrorCode member they pass:
    /// MaxGamesReachedForOpponent here and MaxGamesReachedForYou next.
    /// </summary>
    public class MaxGamesReachedForOpponentException : ServerException
    {
        public MaxGamesReachedForOpponentException(string text) : base(ErrorCode.MaxGamesReachedForOpponent, text)
        {
        }
    }

    public class MaxGamesReachedForYouException : ServerException
    {
        public MaxGamesReachedForYouException(string text) : base(ErrorCode.MaxGamesReachedForYou, text)
        {
        }
    }

    /// <summary>
    /// Like every class here, this one passes its own fixed code, FacebookAlreadyConnected, and the
    /// unchanged message text to ServerException.
    /// </summary>
    public class FacebookAlreadyConnectedException : ServerException
    {
        public FacebookAlreadyConnectedException(string text) : base(ErrorCode.FacebookAlreadyConnected, text)
        {
        }
    }
}
