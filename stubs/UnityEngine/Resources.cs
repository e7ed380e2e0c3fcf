// Stand-in for Unity's engine: Resources, reading text files from the folder the main code ships them in.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// The folder is UNITY_RESOURCES_PATH, else Resources beside the program. A path names a file
    /// without its extension.
    /// </summary>
    public static class Resources
    {
        private static string Folder
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(AppContext.BaseDirectory, "Resources");
                }
                return path;
            }
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        /// <summary>
        /// The file as a TextAsset, or null if there is none.
        /// </summary>
        public static Object Load(string path)
        {
            string full = Path.Combine(Folder, path);
            string directory = Path.GetDirectoryName(full);
            string name = Path.GetFileName(full);
            if (!Directory.Exists(directory))
            {
                return null;
            }
            if (File.Exists(full))
            {
                return new TextAsset(File.ReadAllText(full)) { name = name };
            }
            foreach (string file in Directory.GetFiles(directory, name + ".*"))
            {
                if (Path.GetFileNameWithoutExtension(file) == name)
                {
                    return new TextAsset(File.ReadAllText(file)) { name = name };
                }
            }
            return null;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }
}
