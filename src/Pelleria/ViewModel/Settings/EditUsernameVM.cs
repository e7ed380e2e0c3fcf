/*
 * Holds the edit-username screen's state: the typed name, the server-side name it is compared
 * against, and one InputState. Each entry goes through UsernameEntered. If the name equals the
 * server name it is valid; otherwise it gets a format check and then an availability query on the
 * username service, and the outcome is reported via InputValid or InputInValid. Saving writes to
 * the profile only when the name changed, then raises OnBack. Back raises OnBack or OnEditCanceled
 * depending on the name and its state.
 */
using System;
using Wellelor.Pelleria.Client.Model.UserProfile;
using Wellelor.Pelleria.Model;
using Wellelor.Pelleria.UI;


namespace Wellelor.Pelleria.ViewModel.Settings
{
    public class EditUsernameVM : IVM
    {

        private String username;

        /// <summary>
        /// The caller sets this through ServerUsername; it is the baseline for deciding whether the
        /// name has changed.
        /// </summary>
        private String serverUsername;

        private InputState state;

        private IUserProfileModel userProfile;

        /// <summary>
        /// Queried synchronously for each changed entry that passes the format check.
        /// </summary>
        private readonly IUsernameCheckerModel usernameService;

        public event Action ResetInput;
        public event Action InputInValid;
        public event Action InputValid;
        public event Action OnBack;
        public event Action OnEditCanceled;

        public EditUsernameVM(IUserProfileModel userProfile, IUsernameCheckerModel usernameService)
        {
            if (userProfile == null)
            {
                throw new ArgumentNullException("userProfile");
            }

            this.userProfile = userProfile;
            this.usernameService = usernameService;

            this.state = InputState.DEFAULT;
        }

        public void HardwareBackPressed()
        {
            BackClicked();
        }
        public TransitionType TransitionType
        {
            get
            {
                return TransitionType.SLIDE_FROM_RIGHT;
            }
        }

        public void Dispose()
        {
        }

        public String ServerUsername
        {
            get
            {
                return this.serverUsername;
            }
            set
            {
                this.serverUsername = value;
            }
        }

        public String Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }


        public void RefreshAllViews()
        {
        }
        
        public void SaveUsernameClicked()
        {
            // The state is not consulted here; only whether the name differs from serverUsername
            // decides whether SetUsername is called.
            if (username.Equals(serverUsername))
            {
                OnBack();
            }
            else
            {
                userProfile.SetUsername(username);
                OnBack();
            }
        }


        public void InputFieldClicked()
        {
            if (ResetInput != null)
            {
                ResetInput();
            }
        }

        public void ClearInputClicked()
        {
            if (ResetInput != null)
            {
                ResetInput();
            }
            username = String.Empty;
            state = InputState.DEFAULT;
        }


        public void UsernameEntered(String value)
        {
            if (!username.Equals(value))
            {
                username = value;
                // Returning to the server name counts as valid without querying the service.
                if (username.Equals(ServerUsername))
                {
                    state = InputState.VALID;
                    if (InputValid != null)
                    {
                        InputValid();
                    }
                }
                else
                {
                    CheckUsername();
                }
            }
            else
            {
                // An unchanged entry raises the event for the current state again; DEFAULT raises
                // nothing.
                if (state == InputState.ERROR)
                {
                    if (InputInValid != null)
                    {
                        InputInValid();
                    }
                }
                else if (state == InputState.VALID)
                {
                    if (InputValid != null)
                    {
                        InputValid();
                    }
                }
            }
        }

		private void CheckUsername()
		{
			// The format check runs first, so the service is asked only about well-formed names; a
			// malformed name and a taken name both end in ERROR.
			if (Model.Game.Username.IsValid (username)) {

				bool available = usernameService.IsUsernameAvailable (username);
				if (available) {
					state = InputState.VALID;
					if (InputValid != null) {
						InputValid ();
					}
				} else {
					state = InputState.ERROR;
					if (InputInValid != null) {
						InputInValid ();
					}
				}

			}else{
				state = InputState.ERROR;
				if (InputInValid != null)
				{
					InputInValid();
				}
			}
		}

        public void BackClicked()
        {
            // Cancel is signalled unless a changed, non-blank name is in VALID state; in that case
            // back leaves the screen.
            if (
                !username.Equals(ServerUsername) &&
                !username.Trim().Equals(String.Empty) &&
                state == InputState.VALID
            )
            {
                OnBack();
            }
            else
            {
                // This branch is also reached for a whitespace-only name such as "   ", since it
                // trims to empty, and for any changed name still in DEFAULT or ERROR.
                OnEditCanceled();
            }
        }


        /**
         * VM can contain a Popup/Dialog that should be displayed.
         **/
        public IDisposable FloatingVM
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Always false, consistent with FloatingVM returning null.
        /// </summary>
        public bool HasFloatingVM()
        {
            return false;
        }
    }
}
