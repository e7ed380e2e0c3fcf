/*
 * Local persistence of two kinds: string values stored under keys, and byte arrays stored under
 * file names. RemoveAllData and BasePath apply to the store as a whole.
 */
namespace Wellelor.Pelleria.Storage
{
    public interface ILocalStorage
    {
        void Set(string key, string value);
        string Get(string key);
        void Remove(string key);
        void Save(string filename, byte[] data);
        byte[] Load(string filename);
        void RemoveAllData();

        string BasePath { get; }
    }
}
