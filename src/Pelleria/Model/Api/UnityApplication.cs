using System;
using UnityEngine;
using Wellelor.Play.Log;

namespace Wellelor.Pelleria.Model.Api
{
    /// <summary>
    /// The screens are laid out for a screen 1080 pixels wide; GetScale is the real width over
    /// that.
    /// </summary>
    public class UnityApplication : IApplication
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(UnityApplication));

        public void Quit()
        {
            UnityEngine.Application.Quit();
        }

        public int GetScaledScreenHeight()
        {
            return (int)(Screen.height / GetScale());
        }

        public int GetScreenHeight()
        {
            return Screen.height;
        }

        public int GetScreenWidth()
        {
            return Screen.width;
        }

        public string GetApplicationVersion()
        {
            return CurrentBundleVersion.version;
        }

        public string GetApplicationBundleId()
        {
            return CurrentBundleVersion.package;
        }

        /// <summary>
        /// Unity has no badge call of its own; without a native plug-in the count is only logged.
        /// </summary>
        public void SetApplicationBadgeIcon(int badgeCount)
        {
            log.Debug("Badge count: {0}", badgeCount);
        }

        public float GetScale()
        {
            return Screen.width / 1080f;
        }

        public void OpenUrl(Uri url)
        {
            UnityEngine.Application.OpenURL(url.ToString());
        }
    }
}
