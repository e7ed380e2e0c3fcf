/*
 * Implements ILocalStorage on two stores: PlayerPrefs holds keyed strings, and files named
 * relative to BasePath hold bytes; RemoveAllData clears both.
 */
using System.IO;
using UnityEngine;

namespace Wellelor.Pelleria.Storage
{
    /// <summary>
    /// Keys in Unity's PlayerPrefs, where a missing key reads as ""; files under the app's
    /// persistent data folder.
    /// </summary>
    public class PlayerPrefsLocalStorage : ILocalStorage
    {
        public void Set(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
            // Saving at once writes the change to disk without waiting for Unity to save
            // PlayerPrefs when the app quits.
            PlayerPrefs.Save();
        }

        public string Get(string key)
        {
            return PlayerPrefs.GetString(key);
        }

        public void Remove(string key)
        {
            PlayerPrefs.DeleteKey(key);
            PlayerPrefs.Save();
        }

        public void Save(string filename, byte[] data)
        {
            // Overwrites any file that already has that name.
            File.WriteAllBytes(Path.Combine(BasePath, filename), data);
        }

        public byte[] Load(string filename)
        {
            string path = Path.Combine(BasePath, filename);
            // A missing file gives null, not an empty array.
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public void RemoveAllData()
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.Save();
            // Only files directly inside BasePath are deleted, because Directory.GetFiles without
            // a search option does not list subfolders, so those and their contents stay.
            foreach (string file in Directory.GetFiles(BasePath))
            {
                File.Delete(file);
            }
        }

        public string BasePath
        {
            get { return Application.persistentDataPath; }
        }
    }
}
