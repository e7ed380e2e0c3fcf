/*
 * Describes the signed-in player's profile as read-only state, commands that request changes, and
 * events that report changes or failures. Properties cover coinz, identity, email, login links,
 * premium, picture, games and settings. Every command returns void, and only SetTutorialCompleted
 * takes a callback. A caller therefore learns the outcome of any other command by subscribing to
 * the matching Changed event, or to one of the argument-free failure events, before calling, and
 * then reading the property. Refresh asks for new data and takes a caller-supplied reason string.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Localization.Language;
using Wellelor.Play.Net;
using Wellelor.Pelleria.Client.Model;
using Wellelor.Pelleria.Model;
using Wellelor.Pelleria.Model.Game;
using Wellelor.Pelleria.Protocol.Api.Userprofile;

namespace Wellelor.Pelleria.Client.Model.UserProfile
{
    public interface IUserProfileModel
    {
        event Action<Coinz> CoinzChanged;
        event Action ProfileChanged;
        
        event Action<string> UsernameChanged;

        event Action<string> LanguageCodeChanged;

        event Action<bool> PasswordSetChanged;

        event Action<string> EmailChanged;

        event Action<bool> EmailVerifiedChanged;

        event Action<bool> FacebookConnectedChanged;

        event Action<bool> HasPremiumChanged;
        
        event Action<IProfilePictureModel> PictureChanged;

        /// <summary>
        /// Carries no payload, so a listener must reread the four IsNotification properties when it
        /// fires.
        /// </summary>
        event Action NotificationSettingsChanged;
        /// <summary>
        /// These failure events carry no arguments, so any detail shown to the user comes from
        /// which event fired, not from data.
        /// </summary>
        event Action FacebookAlreadyConnectedWithDifferentAccount;
        event Action ProfileImageTooSmall;

        event Action CouldNotChangedEmailEmailInvalid;
        event Action EmailUpdateFailedEmailInUse;

        Coinz Coinz { get; }

        LanguageCode LanguageCode { get; }

        bool IsEmailVerified { get; }

        Username Username { get; }

        string Email { get; }

        UserId UserId { get; }

        bool PasswordIsSet { get; }

        bool HasPremium { get; }

        bool IsFacebookConnected { get; }

        IProfilePictureModel Picture { get; }

        bool CanReLogin { get; }

        bool IsEmailSet { get; }

        List<GameOverviewDTO> Games { get; }
        
        bool IsTutorialCompleted { get; }
        bool IsSoundOn { get; }
        bool IsChatEnabled { get; }
        bool IsNotificationsEnabled { get; }
        bool IsNotificationSoundEnabled { get; }
        bool IsNotificationLEDEnabled { get; }
        bool IsNotificationVibrationEnabled { get; }

        /// <summary>
        /// Takes no value, unlike the Set methods, so the caller cannot choose the resulting state
        /// and must read IsChatEnabled to learn it.
        /// </summary>
        void ToggleChatEnabled();

        void SetLanguageCode(LanguageCode languageCode);
        void SetEmail(string email);
        void SetPassword(string newPassword);
        void SetUsername(string username);
        void SetTutorialCompleted(LanguageCode languageCode, Action callback);
        void ConnectFacebook(string facebookAccessToken);
        void DisconnectFacebook();
        void SetProfileImage(FileParameter file);
        void SetSoundSetting(bool soundOn);
        void SetNotificationsEnabled(bool notificationsEnabled);
        void SetNotificationSoundEnabled(bool soundOn);
        void SetNotificationLEDEnabled(bool ledOn);
        void SetNotificationVibrationEnabled(bool vibrateOn);
        void Refresh(string reason);
    }
}
