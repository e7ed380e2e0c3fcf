/*
 * Holds the edit-password screen's state: the typed new and repeated passwords, an InputState for
 * each field, and error text for each field. Changes reach views only through parameterless
 * events. The view sends each entry through NewPasswordEntered and RepeatPasswordEntered, which
 * set the field states and cross-check the two entries, and it calls the clicked methods to clear,
 * save and leave. Both fields need at least four characters and must match exactly; saving writes
 * the new password to the user profile and then raises OnBack. Leaving by back or the hardware key
 * raises OnBack in both outcomes, first wiping the typed values if they fail the same checks.
 */
using System;
using Wellelor.Pelleria.Client.Model.UserProfile;
using Wellelor.Pelleria.UI;


namespace Wellelor.Pelleria.ViewModel.Settings
{
    public class EditPasswordVM : IVM
    {
        /// <summary>
        /// Display state for each field. It is set to ERROR when that field fails a check and back
        /// to DEFAULT when cleared. It is read to decide whether entering an unchanged value raises
        /// the invalid event again.
        /// </summary>
        private InputState repeatPasswordState;

        private InputState newPasswordState;

        /// <summary>
        /// Both strings start as empty rather than null because the entry and validation methods
        /// call Equals and Length on them directly.
        /// </summary>
        private String newPassword = String.Empty;

        private String repeatPassword = String.Empty;

        private string errorMessageNewPassword;

        /// <summary>
        /// Holds the mismatch text; ClearRepeatPasswordError acts only while this is non-empty.
        /// </summary>
        private string errorMessageRepeatPassword;

        private IUserProfileModel userProfile;

        /// <summary>
        /// The Reset events are raised when a field is clicked or cleared, and the InValid events
        /// whenever a check on that field fails.
        /// </summary>
        public event Action ResetRepeatPasswordInput;
        public event Action ResetNewPasswordInput;
        public event Action RepeatPasswordInValid;
        public event Action NewPasswordInValid;
        public event Action OnBack;

        /// <summary>
        /// A null profile is rejected here because saving calls SetPassword on it.
        /// </summary>
        public EditPasswordVM(IUserProfileModel userProfile)
        {
            if (userProfile == null)
            {
                throw new ArgumentNullException("userProfile");
            }

            this.userProfile = userProfile;

            repeatPasswordState = InputState.DEFAULT;
            newPasswordState = InputState.DEFAULT;
            errorMessageNewPassword = String.Empty;
            errorMessageRepeatPassword = String.Empty;
        }

        /// <summary>
        /// The hardware back key takes the same route as the on-screen back button.
        /// </summary>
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

        public void RefreshAllViews()
        {
        }

        /// <summary>
        /// Validates the new and the repeated password and informs depending views about the result.
        /// </summary>
        /// <returns><c>true</c>, if input was validated, <c>false</c> otherwise.</returns>
        private Boolean ValidateInput()
        {
            // Checks run in order and stop at the first failure, so only one event fires: a new
            // value of "abc" raises NewPasswordInValid alone, even if the repeat field would also
            // fail.
            if (newPassword.Length < 4)
            {
                if (NewPasswordInValid != null)
                {
                    NewPasswordInValid();
                }
                return false;
            }

            if (repeatPassword.Length < 4)
            {
                if (RepeatPasswordInValid != null)
                {
                    RepeatPasswordInValid();
                }
                return false;
            }

            // String.Equals is an ordinal, case-sensitive comparison, so "Abcd" and "abcd" do not
            // match.
            if (!repeatPassword.Equals(newPassword))
            {
                if (RepeatPasswordInValid != null)
                {
                    RepeatPasswordInValid();
                }
                return false;
            }

            return true;
        }


        /// <summary>
        /// Checks the new and the repeated password without informing any views.
        /// </summary>
        /// <returns><c>true</c>, if input is valid, <c>false</c> otherwise.</returns>
        private Boolean ValidInput()
        {
            // Applies the same three rules as ValidateInput; BackClicked uses it so that leaving
            // the screen raises no InValid events.
            if (newPassword.Length < 4)
            {
                return false;
            }

            if (repeatPassword.Length < 4)
            {
                return false;
            }

            if (!repeatPassword.Equals(newPassword))
            {
                return false;
            }

            return true;
        }


        public void SavePasswordClicked()
        {
            // Save goes through the event-raising check, so a failed save tells the view which
            // field failed, and the profile is not touched.
            if (ValidateInput())
            {
                userProfile.SetPassword(newPassword);
                OnBack();
            }
        }

        public void RepeatPasswordInputFieldClicked()
        {
            if (ResetRepeatPasswordInput != null)
            {
                ResetRepeatPasswordInput();
            }
        }

        public void NewPasswordInputFieldClicked()
        {
            if (ResetNewPasswordInput != null)
            {
                ResetNewPasswordInput();
            }
        }

        public void ClearNewPasswordInputClicked()
        {
            if (ResetNewPasswordInput != null)
            {
                ResetNewPasswordInput();
            }
            // Clearing resets only this field; any mismatch state on the repeat field stays as it
            // was.
            newPassword = String.Empty;
            newPasswordState = InputState.DEFAULT;
            errorMessageNewPassword = String.Empty;
        }

        public void ClearRepeatPasswordInputClicked()
        {
            if (ResetRepeatPasswordInput != null)
            {
                ResetRepeatPasswordInput();
            }
            repeatPassword = String.Empty;
            repeatPasswordState = InputState.DEFAULT;
            errorMessageRepeatPassword = String.Empty;
        }

        /// <summary>
        /// Acts only when a repeat message is present, so calling it with no error raises no
        /// ResetRepeatPasswordInput.
        /// </summary>
        private void ClearRepeatPasswordError()
        {
            if (errorMessageRepeatPassword != null && !errorMessageRepeatPassword.Equals(String.Empty))
            {
                if (ResetRepeatPasswordInput != null)
                {
                    ResetRepeatPasswordInput();
                }
                errorMessageRepeatPassword = String.Empty;
                repeatPasswordState = InputState.DEFAULT;
            }
        }

        public void NewPasswordEntered(String value)
        {
            if (!newPassword.Equals(value))
            {
                newPassword = value;
                // Lengths 1 to 3 are an error, while an empty field counts as DEFAULT: "abc" gives
                // ERROR, but "" does not.
                if (newPassword.Length < 4 && newPassword.Length > 0)
                {
                    newPasswordState = InputState.ERROR;
                    if (NewPasswordInValid != null)
                    {
                        NewPasswordInValid();
                    }
                }
                else
                {
                    newPasswordState = InputState.DEFAULT;
                    // A non-empty repeat field is checked again against the new value. Changing
                    // the new value from "abcd" to "abce" marks an existing repeat of "abcd" as
                    // mismatched; otherwise any earlier repeat error is cleared.
                    if (repeatPassword != null && !repeatPassword.Equals(String.Empty) && !repeatPassword.Equals(newPassword))
                    {
                        errorMessageRepeatPassword = "The passwords do not match";
                        repeatPasswordState = InputState.ERROR;

                        if (RepeatPasswordInValid != null)
                        {
                            RepeatPasswordInValid();
                        }
                    }
                    else
                    {
                        ClearRepeatPasswordError();
                    }
                }
            }
            else
            {
                // Unchanged input still raises NewPasswordInValid again while the field is in
                // ERROR, so subscribers hear the failure again.
                if (newPasswordState == InputState.ERROR)
                {
                    if (NewPasswordInValid != null)
                    {
                        NewPasswordInValid();
                    }
                }
            }
        }

        public void RepeatPasswordEntered(String value)
        {
            if (!repeatPassword.Equals(value))
            {
                repeatPassword = value;
                // The state is reset before the checks so that an earlier ERROR does not persist
                // once the new value passes.
                repeatPasswordState = InputState.DEFAULT;
                if (repeatPassword.Length < 4 && repeatPassword.Length > 0)
                {
                    repeatPasswordState = InputState.ERROR;
                    if (RepeatPasswordInValid != null)
                    {
                        RepeatPasswordInValid();
                    }
                }
                else
                {
                    // An empty repeat value also reaches this check, so with a new value of "abcd"
                    // and a repeat of "" it is flagged as a mismatch.
                    if (!repeatPassword.Equals(newPassword))
                    {
                        errorMessageRepeatPassword = "The passwords do not match";
                        repeatPasswordState = InputState.ERROR;
                        if (RepeatPasswordInValid != null)
                        {
                            RepeatPasswordInValid();
                        }
                    }
                }
            }
            else
            {
                if (repeatPasswordState == InputState.ERROR)
                {
                    if (RepeatPasswordInValid != null)
                    {
                        RepeatPasswordInValid();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the typed values and messages but leaves both InputState fields as they are.
        /// </summary>
        private void ResetVM()
        {
            this.errorMessageNewPassword = String.Empty;
            this.errorMessageRepeatPassword = String.Empty;
            this.newPassword = String.Empty;
            this.repeatPassword = String.Empty;
        }

        public void BackClicked()
        {
            // OnBack follows in both branches; input that fails the checks is wiped first so the
            // abandoned values are not kept in the VM.
            if (ValidInput())
            {
                OnBack();
            }
            else
            {
                ResetVM();
                OnBack();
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
        /// Always false here, consistent with FloatingVM returning null.
        /// </summary>
        public bool HasFloatingVM()
        {
            return false;
        }
    }   
}
