/*
 * Registers a user for remote notifications and holds notification preferences. Each read-only
 * flag (enabled, sound, LED, vibration) has a matching setter taking a bool. Unregistering needs
 * the token string as well as the UserId, while registering takes only the UserId.
 */
using Wellelor.Pelleria.Model;

namespace Wellelor.Pelleria.PushNotifications
{

	public interface IPushNotificationsManager
	{

		void RegisterForRemoteNotifications(UserId userId);
		void UnRegisterForRemoteNotifications(UserId userId, string token);
		bool NotificationsEnabled { get; }
		bool NotificationSoundEnabled { get; }
		bool NotificationLEDEnabled { get; }
		bool NotificationVibrationEnabled { get; }

        void SetNotificationsEnabled(bool notificationsEnabled);
		void SetNotificationSoundEnabled(bool soundOn);
		void SetNotificationLEDEnabled(bool ledOn);
		void SetNotificationVibrationEnabled (bool vibrateOn);
	}

}
