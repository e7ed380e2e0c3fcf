/*
 * Declares the delegate signatures for login and player-creation events, and the three outcomes a
 * Facebook login request can report.
 */
using Wellelor.Play.Localization.Text;

namespace Wellelor.Pelleria.ViewModel.Login
{
    public delegate void ErrorMessageUpdatedEventHandler(LocalizedString message);
    public delegate void PlayerCreatedEventHandler(long userId, string sessionId);
    public delegate void PlayerCreationWithEmailCancelledEventHandler();
    public delegate void PlayerCreationWithEmailErrorMessageUpdatedEventHandler(string message);
    /// <summary>
    /// The params array lets callers pass any number of string arguments after the error code,
    /// including none.
    /// </summary>
    public delegate void PlayerCreationWithEmailFailedEventHandler(int errorCode, params string[] args);
    public delegate void PlayerLoginFailedEventHandler(int errorCode, string message);
    public delegate void PlayerLoginInvalidCredentialsEventHandler();
    public delegate void PlayerNameUpdatedEventHandler(bool approved, bool approvalChanged);

    public enum FacebookLoginRequestResult
    {
        Success,
        Cancelled,
        Error
    }
}
