/*
 * Backs an email-editing screen by holding the typed address and its last validation state,
 * checking it locally and then with the email service, and turning user-profile outcomes into UI
 * events. The constructor subscribes to three profile events, and Dispose removes them, so each
 * instance should be disposed when the screen closes. EmailEntered drives validation: re-entering
 * the same text replays the stored result, matching ServerEmail is valid at once, and anything
 * else goes through CheckEmail. CheckEmail either asks the service and finishes in
 * OnGetEmailResponse, or resets or fails locally. SaveEmailClicked hands a changed address to the
 * profile, whose EmailChanged event leaves the screen.
 */
using System;
using Wellelor.Pelleria.Model;
using Wellelor.Pelleria.Client.Model.UserProfile;
using Wellelor.Pelleria.Protocol.Api.Email;
using Wellelor.Play.Net;
using Wellelor.Pelleria.ViewModel.Login;
using Wellelor.Pelleria.UI;
using Wellelor.Pelleria.Client.Model;
using Wellelor.Play.Log;
using Wellelor.Play.Protocol.Api.Shared;
using Wellelor.Pelleria.Protocol.Shared;
using Wellelor.Pelleria.Client.Core.Email;

namespace Wellelor.Pelleria.ViewModel.Settings
{
    public class EditEmailVM : IVM, IDisposable
    {
        /// <summary>
        /// Starts empty, and the Email setter turns null into empty, so Equals can be called on it
        /// in SaveEmailClicked and EmailEntered.
        /// </summary>
        private string email;

        private string serverEmail;

        /// <summary>
        /// Last validation result; EmailEntered replays it as an event when the same text is
        /// entered again, instead of checking again.
        /// </summary>
        private InputState state;

        private IUserProfileModel userProfile;

        private readonly IEmailService emailService;

        /// <summary>
        /// Used only to address the resend-validation request.
        /// </summary>
        private readonly UserId userId;

        private static readonly ILog log = LogFactorySingleton.Create(typeof(EditEmailVM));

        /// <summary>
        /// Only userProfile is checked for null; userId and emailService are stored as given.
        /// </summary>
        public EditEmailVM(UserId userId, IUserProfileModel userProfile, IEmailService emailService)
        {
            if (userProfile == null)
            {
                throw new ArgumentNullException("userProfile");
            }

            this.userProfile = userProfile;
            this.userId = userId;
            this.emailService = emailService;

            state = InputState.DEFAULT;

            email = string.Empty;

            // Subscriptions made here stay until Dispose calls UnWire.
            Wire();
        }

        public event Action ResetInput;

        public event Action InputInValid;

        public event Action EmailAlreadyTaken;

        public event Action InputValid;

        public event Action OnBack;

        public event Action EditModeStarted;

        public event Action SetResendValidationEmailDisabled;

        public event Action EmailInvalid;

        public event Action EmailNotAvailableWhenEditEmail;

        private void Wire()
        {
            userProfile.CouldNotChangedEmailEmailInvalid += UserProfile_CouldNotChangedEmailEmailInvalid;
            userProfile.EmailChanged += UserProfile_EmailChanged;
            userProfile.EmailUpdateFailedEmailInUse += UserProfile_EmailUpdateFailedEmailInUse;

        }

        private void UnWire()
        {
            userProfile.CouldNotChangedEmailEmailInvalid -= UserProfile_CouldNotChangedEmailEmailInvalid;
            userProfile.EmailChanged -= UserProfile_EmailChanged;
            userProfile.EmailUpdateFailedEmailInUse -= UserProfile_EmailUpdateFailedEmailInUse;
           
        }

        private void UserProfile_EmailUpdateFailedEmailInUse()
        {
            EmailUpdateFailedEmailInUse();
        }

        /// <summary>
        /// A confirmed change closes the screen by raising OnBack; the new address is not stored
        /// here.
        /// </summary>
        private void UserProfile_EmailChanged(string email)
        {
            OnBack();
        }

        private void UserProfile_CouldNotChangedEmailEmailInvalid()
        {
            EmailInvalid();
        }

        public event Action EmailUpdateFailedEmailInUse;
  
        public void HardwareBackPressed()
        {
            BackClicked();
        }

        public TransitionType TransitionType { get { return TransitionType.SLIDE_FROM_RIGHT; } }

        /// <summary>
        /// True when the profile is verified or the typed text is blank after trimming, so an
        /// unverified profile with "  " typed still gets an editable field.
        /// </summary>
        public bool ShouldEmailBeEditable
        {
            get
            {
                return userProfile.IsEmailVerified || IsEmailEmpty();
            }
        }

        /// <summary>
        /// Holds no view state to push, so the body is empty.
        /// </summary>
        public void RefreshAllViews()
        {
        }
     
        public void Dispose()
        {
            UnWire();
        }

        private bool IsEmailEmpty()
        {
            return email == null || email.Trim().Equals(string.Empty);
        }
        

        public void ChangeEmailClicked()
        {
            EditModeStarted();
        }

        public string ServerEmail
        {
            get { return serverEmail; }
            set { serverEmail = value; }
        }


        public string Email
        {
            get { return email; }
            set
            {
                if (value == null)
                {
                    email = string.Empty;
                }
                else
                {
                    email = value;
                }
            }
        }

        public void SaveEmailClicked()
        {
            if (!email.Equals(serverEmail))
            {
                userProfile.SetEmail(email);    
            }
        }

        public void ResendValidationEmailClicked()
        {
            // Sends the currently typed address, not ServerEmail; OnEmailSent disables the resend
            // control only if the response reports success.
            emailService.SendValidationEmail(userId.Raw, new EmailValidationRequestDTO(email))
                .Callback(OnEmailSent);
        }

        private void OnEmailSent(IResponse<ResponseDTO> response)
        {
            if (response.Success && SetResendValidationEmailDisabled != null)
            {
                SetResendValidationEmailDisabled();
            }
        }

        public void InputFieldClicked()
        {
            if (ResetInput != null)
            {
                ResetInput.Invoke();
            }
        }

        /// <summary>
        /// Listeners are told before the text and state are cleared.
        /// </summary>
        public void ClearInputClicked()
        {
            if (ResetInput != null)
            {
                ResetInput.Invoke();
            }

            email = string.Empty;
            state = InputState.DEFAULT;
        }


        public void EmailEntered(string value)
        {
            // Text unchanged since the last call: no new check is made, and the stored state is
            // replayed, with DEFAULT raising nothing.
            if (!email.Equals(value))
            {
                email = value;
                // Matching the stored server address counts as valid at once, with no availability
                // request.
                if (email.Equals(ServerEmail))
                {
                    state = InputState.VALID;
                    if (InputValid != null)
                    {
                        InputValid.Invoke();
                    }
                }
                else
                {
                    CheckEmail();
                }
            }
            else
            {
                if (state == InputState.ERROR)
                {
                    if (InputInValid != null)
                    {
                        InputInValid.Invoke();
                    }
                }
                else if (state == InputState.VALID)
                {
                    if (InputValid != null)
                    {
                        InputValid.Invoke();
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the availability request returns. The local available flag, not state, picks
        /// the event, so an InvalidEmailException leaves it false and raises EmailAlreadyTaken with
        /// state ERROR. For example, Available true gives VALID and raises InputValid.
        /// </summary>
        private void OnGetEmailResponse(IResponse<GetEmailResponseDTO> response)
        {
            bool available = false;

            try
            {
                log.Debug("response is " + (response == null ? "null" : response.ToString()));
                available = response.DTO.Available;

                if (available)
                {
                    state = InputState.VALID;
                }
                else
                {
                    state = InputState.ERROR;
                }


            }
            catch (InvalidEmailException)
            {
                state = InputState.ERROR;
            }

            if (available)
            {
                if (InputValid != null)
                {
                    InputValid.Invoke();
                }
            }
            else
            {
                if (EmailAlreadyTaken != null)
                {
                    EmailAlreadyTaken.Invoke();
                }
            }
        }

        /// <summary>
        /// Server lookup happens only after EmailAddress.IsValid passes, so malformed text never
        /// leaves the client.
        /// </summary>
        private void CheckEmail()
        {
            if (EmailAddress.IsValid(email))
            {
                // The reply arrives later in OnGetEmailResponse; until then state keeps its
                // previous value.
                emailService.GetEmail(new GetEmailRequestDTO(email)).Callback(OnGetEmailResponse);
            }
            else
            {
                // Text emptied by the user resets to DEFAULT through ClearInputClicked instead of
                // showing an error; any other invalid text, e.g. "abc", sets ERROR and raises
                // InputInValid.
                if (email != null && email.Length == 0)
                {
                    ClearInputClicked();
                }
                else
                {
                    state = InputState.ERROR;

                    if (InputInValid != null)
                    {
                        InputInValid.Invoke();
                    }
                }
            }
        }

        public void BackClicked()
        {
            OnBack();
        }

        /// <summary>
        /// This screen has no floating view model, matching HasFloatingVM returning false.
        /// </summary>
        public IDisposable FloatingVM
        {
            get { return null; }
        }

        public bool HasFloatingVM()
        {
            return false;
        }

    }
}
