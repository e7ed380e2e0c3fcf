// Stand-in for Unity's engine: the base of every engine object, with Instantiate.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies a GameObject into the scene as "name(Clone)", each component copied onto it.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            foreach (Component component in source.components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            return copy;
        }
    }
}
