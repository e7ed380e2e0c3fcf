// Stand-in for Unity's engine: PlayerPrefs, kept in a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// The file is UNITY_PLAYERPREFS_FILE, else playerprefs.json in persistentDataPath. It is read
    /// on first use and written by Save.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;

        private static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS_FILE");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Application.persistentDataPath, "playerprefs.json");
                }
                return path;
            }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    string path = FilePath;
                    if (File.Exists(path))
                    {
                        values = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path));
                    }
                    else
                    {
                        values = new Dictionary<string, string>();
                    }
                }
                return values;
            }
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            string value;
            if (Values.TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        /// <summary>
        /// Forgets every key, including those in the file until the next Save overwrites it.
        /// </summary>
        public static void DeleteAll()
        {
            values = new Dictionary<string, string>();
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }
}
