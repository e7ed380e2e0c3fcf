/*
 * Holds the player's profile as the latest reply from the profile service and exposes it through
 * read-only properties. Most setters build a request DTO and pass the service's async reply to
 * Send, which replaces the stored profile with the reply's DTO. After that, Send runs a success
 * action, or, when reading the DTO throws an ApplicationException, it logs the refusal and runs a
 * refusal action. The sound setting lives in local storage and goes to the WavePlayer rather than
 * the server, and tutorial completion is kept only in a field. The notification and chat settings
 * read false, and the notification setters do nothing.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Localization.Language;
using Wellelor.Play.Log;
using Wellelor.Play.Net;
using Wellelor.Pelleria.Client.Model;
using Wellelor.Pelleria.Model;
using Wellelor.Pelleria.Model.Game;
using Wellelor.Pelleria.Protocol.Api.Userprofile;
using Wellelor.Pelleria.Protocol.Shared;
using Wellelor.Pelleria.Storage;
using Wellelor.Play.Audio.Basic.Wave.Player;

namespace Wellelor.Pelleria.Client.Model.UserProfile
{
    /// <summary>
    /// The signed-in player's profile as the server last sent it. Every profile reply replaces the
    /// values; only the changes of the settings and find-opponent screens raise their events.
    /// </summary>
    public class UserProfileModel : IUserProfileModel
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(UserProfileModel));

        private readonly IPelleriaUserProfileService service;

        private readonly UserId userId;

        private readonly ILocalStorage storage;

        private readonly WavePlayer wavePlayer;

        /// <summary>
        /// Empty until the first reply, so Username reads null until then.
        /// </summary>
        private GetPelleriaUserProfileResponseDTO profile = new GetPelleriaUserProfileResponseDTO();

        /// <summary>
        /// Starts false and turns true only in the success action of SetTutorialCompleted; no
        /// profile reply touches it, so a new model reads false until that call succeeds.
        /// </summary>
        private bool tutorialCompleted;

        /// <summary>
        /// The references are kept for the model's lifetime, and userId.Raw is the key passed to
        /// every service call.
        /// </summary>
        public UserProfileModel(IPelleriaUserProfileService service, UserId userId, ILocalStorage storage, WavePlayer wavePlayer)
        {
            this.service = service;
            this.userId = userId;
            this.storage = storage;
            this.wavePlayer = wavePlayer;
        }

        public event Action<Coinz> CoinzChanged;
        public event Action ProfileChanged;
        public event Action<string> UsernameChanged;
        public event Action<string> LanguageCodeChanged;
        public event Action<bool> PasswordSetChanged;
        public event Action<string> EmailChanged;
        public event Action<bool> EmailVerifiedChanged;
        /// <summary>
        /// Carries whether Facebook was connected before the change.
        /// </summary>
        public event Action<bool> FacebookConnectedChanged;
        public event Action<bool> HasPremiumChanged;
        public event Action<IProfilePictureModel> PictureChanged;
        public event Action NotificationSettingsChanged;
        public event Action FacebookAlreadyConnectedWithDifferentAccount;
        public event Action ProfileImageTooSmall;
        public event Action CouldNotChangedEmailEmailInvalid;
        public event Action EmailUpdateFailedEmailInUse;

        public Coinz Coinz
        {
            // A new Coinz wrapping the latest reply's count is built on each read, so a caller's
            // instance does not follow later replies.
            get { return new Coinz(profile.Coinz); }
        }

        public LanguageCode LanguageCode
        {
            get
            {
                // A null language reads as American English instead of reaching Enum.Parse.
                if (profile.QuestionLanguage == null)
                {
                    return LanguageCode.AmericanEnglish;
                }
                // The text must be a LanguageCode member name or a number, or Enum.Parse throws;
                // SetLanguageCode sends languageCode.ToString(), which is a member name this
                // parses back.
                return (LanguageCode)Enum.Parse(typeof(LanguageCode), profile.QuestionLanguage);
            }
        }

        public bool IsEmailVerified
        {
            get { return profile.EmailVerified; }
        }

        public Username Username
        {
            // A missing name stays null rather than being wrapped in a Username.
            get { return profile.Username == null ? null : new Username(profile.Username); }
        }

        public string Email
        {
            get { return profile.Email; }
        }

        public UserId UserId
        {
            get { return userId; }
        }

        public bool PasswordIsSet
        {
            get { return profile.PasswordSet; }
        }

        public bool HasPremium
        {
            get { return profile.Premium; }
        }

        public bool IsFacebookConnected
        {
            get { return profile.FacebookConnected; }
        }

        public IProfilePictureModel Picture
        {
            // Built anew on each read from the current URL; with no URL stored, IsSet is false and
            // Url is null.
            get { return new PictureModel(profile.PictureUrl); }
        }

        /// <summary>
        /// A password or a Facebook account lets the player sign in again.
        /// </summary>
        public bool CanReLogin
        {
            get { return profile.PasswordSet || profile.FacebookConnected; }
        }

        public bool IsEmailSet
        {
            // Null and empty both count as not set.
            get { return !string.IsNullOrEmpty(profile.Email); }
        }

        /// <summary>
        /// The profile reply carries no games.
        /// </summary>
        public List<GameOverviewDTO> Games
        {
            // A fresh empty list on each read, so adding to it changes nothing in the model.
            get { return new List<GameOverviewDTO>(); }
        }

        public bool IsTutorialCompleted
        {
            get { return tutorialCompleted; }
        }

        /// <summary>
        /// Kept on the device, as WavePlayer reads it: only "false" turns sound off.
        /// </summary>
        public bool IsSoundOn
        {
            // The stored value must be non-null, since ToLower is called on it; case is ignored,
            // so "False" also turns sound off, and any other text reads as on.
            get { return !storage.Get("soundOn").ToLower().Equals("false"); }
        }

        /// <summary>
        /// The profile reply carries none of these settings.
        /// </summary>
        public bool IsChatEnabled
        {
            get { return false; }
        }

        public bool IsNotificationsEnabled
        {
            get { return false; }
        }

        public bool IsNotificationSoundEnabled
        {
            get { return false; }
        }

        public bool IsNotificationLEDEnabled
        {
            get { return false; }
        }

        public bool IsNotificationVibrationEnabled
        {
            get { return false; }
        }

        public void ToggleChatEnabled()
        {
            // The request carries no on or off value, and success raises no event; only the
            // profile is replaced.
            Send(service.SetChatEnabled(userId.Raw, new SetChatEnabledRequestDTO()), "ToggleChatEnabled", null, null);
        }

        public void SetLanguageCode(LanguageCode languageCode)
        {
            UpdatePelleriaUserProfileRequestDTO request = new UpdatePelleriaUserProfileRequestDTO();
            // The enum member name is sent, the same form the LanguageCode getter parses.
            request.QuestionLanguage = languageCode.ToString();
            Send(service.SetQuestionLanguage(userId.Raw, request), "SetLanguageCode", null, null);
        }

        public void SetEmail(string email)
        {
            UpdatePelleriaUserProfileRequestDTO request = new UpdatePelleriaUserProfileRequestDTO();
            request.Email = email;
            // EmailChanged receives the address that was sent, not the one in the reply.
            Send(service.SetEmail(userId.Raw, request), "SetEmail", () => {
                if (EmailChanged != null)
                {
                    EmailChanged(email);
                }
            }, refusal => {
                // Only these two refusal types raise an event; any other refusal is just logged by
                // Send.
                if (refusal is InvalidEmailException && CouldNotChangedEmailEmailInvalid != null)
                {
                    CouldNotChangedEmailEmailInvalid();
                }
                if (refusal is EmailInUseException && EmailUpdateFailedEmailInUse != null)
                {
                    EmailUpdateFailedEmailInUse();
                }
            });
        }

        public void SetPassword(string newPassword)
        {
            UpdatePelleriaUserProfileRequestDTO request = new UpdatePelleriaUserProfileRequestDTO();
            request.Password = newPassword;
            // No event follows; PasswordIsSet and CanReLogin change only through the profile that
            // Send stores.
            Send(service.UpdatePassword(userId.Raw, request), "SetPassword", null, null);
        }

        public void SetUsername(string username)
        {
            UpdatePelleriaUserProfileRequestDTO request = new UpdatePelleriaUserProfileRequestDTO();
            request.Username = username;
            Send(service.ChangeUsername(userId.Raw, request), "SetUsername", () => {
                if (UsernameChanged != null)
                {
                    UsernameChanged(username);
                }
            }, null);
        }

        public void SetTutorialCompleted(LanguageCode languageCode, Action callback)
        {
            // The language is only logged; the request sent carries none.
            log.Debug("Tutorial completed in {0}", languageCode);
            Send(service.SetTutorialCompleted(userId.Raw, new SetTutorialCompletedRequestDTO()), "SetTutorialCompleted", () => {
                // The field is set before callback runs, so the callback already sees
                // IsTutorialCompleted as true; callback is called without a null check, so it must
                // not be null.
                tutorialCompleted = true;
                callback();
            }, null);
        }

        public void ConnectFacebook(string facebookAccessToken)
        {
            // Read before the request, because Send replaces the profile before the success action
            // runs; linking a first account reports false.
            bool connectedBefore = profile.FacebookConnected;
            Send(service.ConnectFacebook(userId.Raw, new ConnectWithFacebookRequestDTO(facebookAccessToken)), "ConnectFacebook", () => {
                if (FacebookConnectedChanged != null)
                {
                    FacebookConnectedChanged(connectedBefore);
                }
            }, refusal => {
                if (refusal is FacebookAlreadyConnectedException && FacebookAlreadyConnectedWithDifferentAccount != null)
                {
                    FacebookAlreadyConnectedWithDifferentAccount();
                }
            });
        }

        public void DisconnectFacebook()
        {
            // No event is raised; IsFacebookConnected follows the profile stored from the reply.
            Send(service.DisconnectFacebook(userId.Raw), "DisconnectFacebook", null, null);
        }

        public void SetProfileImage(FileParameter file)
        {
            // Bypasses Send: on success only the picture URL is copied into the current profile
            // and no event fires, while a failure is logged with its status code and leaves the
            // profile as it was.
            service.SetPicture(userId.Raw, file).Callback(response => {
                if (response.Success)
                {
                    profile.PictureUrl = response.DTO.PictureUrl;
                }
                else
                {
                    log.Warning("SetProfileImage failed: {0}", response.StatusCode);
                }
            });
        }

        public void SetSoundSetting(bool soundOn)
        {
            // Stored as the literal "true" or "false", which IsSoundOn reads back.
            storage.Set("soundOn", soundOn ? "true" : "false");
            // The player is told right after the value is stored, so both agree on the new
            // setting.
            wavePlayer.SoundSettingChanged(soundOn);
        }

        /// <summary>
        /// The four notification setters have empty bodies, matching getters that always read
        /// false.
        /// </summary>
        public void SetNotificationsEnabled(bool notificationsEnabled)
        {
        }

        public void SetNotificationSoundEnabled(bool soundOn)
        {
        }

        public void SetNotificationLEDEnabled(bool ledOn)
        {
        }

        public void SetNotificationVibrationEnabled(bool vibrateOn)
        {
        }

        public void Refresh(string reason)
        {
            // The reason only labels the log lines as "Refresh (reason)"; ProfileChanged fires
            // after the new profile is stored.
            Send(service.Get(userId.Raw), "Refresh (" + reason + ")", () => {
                if (ProfileChanged != null)
                {
                    ProfileChanged();
                }
            }, null);
        }

        /// <summary>
        /// The reply becomes the profile and then done runs; a refusal is logged and handed to
        /// refused. Either may be null.
        /// </summary>
        private void Send(IAsyncResponse<GetPelleriaUserProfileResponseDTO> request, string what, Action done, Action<ApplicationException> refused)
        {
            request.Callback(response => {
                try
                {
                    // Reading response.DTO is where a refused request surfaces as an
                    // ApplicationException; the assignment then never completes, so the previous
                    // profile stays.
                    profile = response.DTO;
                }
                catch (ApplicationException e)
                {
                    log.Warning("{0} refused: {1}", what, e.Message);
                    if (refused != null)
                    {
                        refused(e);
                    }
                    return;
                }
                // Logged after the profile is replaced, so it shows the new username, and before
                // done runs.
                log.Debug("{0}: {1}", what, profile.Username);
                if (done != null)
                {
                    done();
                }
            });
        }

        /// <summary>
        /// Wraps one URL string and is rebuilt on each Picture read.
        /// </summary>
        private class PictureModel : IProfilePictureModel
        {
            private readonly string url;

            public PictureModel(string url)
            {
                this.url = url;
            }

            public Uri Url
            {
                // new Uri throws UriFormatException for text that is not an absolute URI.
                get { return url == null ? null : new Uri(url); }
            }

            public bool IsSet
            {
                get { return url != null; }
            }
        }
    }
}
