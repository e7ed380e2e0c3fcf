// Stand-in for Unity's engine: Application, with the platform and language the host sets.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        /// <summary>
        /// Every URL given to OpenURL, in order.
        /// </summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        /// <summary>
        /// The folder in UNITY_PERSISTENT_DATA_PATH, else one under the temp folder; made if missing.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetTempPath(), "UnityPersistentData");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit()
        {
            Console.Out.WriteLine("Quit");
        }

        public static void OpenURL(string url)
        {
            Console.Out.WriteLine("OpenURL: " + url);
            OpenedUrls.Add(url);
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        IPhonePlayer,
        Android
    }

    public enum SystemLanguage
    {
        Danish,
        Dutch,
        English,
        Finnish,
        Norwegian,
        Swedish
    }
}
