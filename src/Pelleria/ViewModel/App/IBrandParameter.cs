/*
 * Declares the read-only brand settings that views and view models query: logo sizes and
 * positions, store, terms and web links, server endpoints, tracking and push identifiers, feature
 * switches and gradient toggles. Every member is a getter, so implementations supply the values
 * and callers cannot change them through this interface.
 */
using System;

namespace Wellelor.Pelleria.ViewModel.App
{
    /// <summary>
    /// Abstracted service which provides brand parameter items.
    /// </summary>
    public interface IBrandParameter
    {
        int GameListBrandLogoWidth { get; }
        int GameListBrandLogoHeight { get; }
        int GameBrandLogoWidth { get; }
        int GameBrandLogoHeight { get; }
        int SplashBrandLogoWidth { get; }
        int SplashBrandLogoHeight { get; }
        int SplashBrandLogoY { get; }
        /// <summary>
        /// Named as a percentage, while GameListButtonsAlpha carries no unit in its name.
        /// </summary>
        int GameListBackgroundAlphaPercent { get; }
        string GooglePlayLink { get; }
        string ITunesLink { get; }
        string TosLink { get; }
        string WebpageUrl { get; }

        /// <summary>
        /// ServerUrl is a plain string, unlike the Uri-typed chat and announcement endpoints, so
        /// callers parse it themselves.
        /// </summary>
        string ServerUrl { get; }
        Uri ChatServerUrl { get; }

        string GoogleGCMSenderId { get; }

        bool PermissionToContactDialog { get; }
        bool PermissionToContactDialogCheckBox { get; }

        string AndroidTrackingId { get; }
        string IOSTrackingId { get; }
        bool AllowAccountWithoutEmail { get; }

        bool LocalizedBrandImages { get; } 

        bool ChatFeatureSwitch { get; }

        bool AnnouncementsFeatureSwitch { get; }
        bool ArenaFeatureSwitch { get; }

        bool BottomGradientInWelcomeView { get; }
        bool TopGradientInWelcomeView { get; }
        bool TopGradientInHomeView { get; }
        bool BottomGradientInHomeView { get; }
        bool BottomGradientInInviteView { get; }

        int GameListButtonsAlpha { get; }

        bool UseGradients { get; }

        Uri AnnouncementServerUrl { get; }
    }
}
