/*
 * Creates a prefab by name and returns nothing to the caller.
 */
namespace Wellelor.Pelleria.View.Prefab
{
    public interface IPrefabInstantiator
    {
        void CreatePrefab(string name);
    }
}
