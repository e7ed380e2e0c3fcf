/*
 * Exposes app-level services: quitting, screen size and scale, version and bundle id, the badge
 * count, and opening a URL.
 */
using System;

namespace Wellelor.Pelleria.Model.Api
{
    public interface IApplication
    {
        void Quit();

        int GetScaledScreenHeight();

        int GetScreenHeight();

        int GetScreenWidth();

        string GetApplicationVersion();

        string GetApplicationBundleId();

        void SetApplicationBadgeIcon(int badgeCount);

        float GetScale();

        void OpenUrl(Uri url);
    }
}
