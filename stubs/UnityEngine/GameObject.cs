// Stand-in for Unity's engine: scene objects found by name, and the components they carry.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        /// <summary>
        /// Empties the scene, as loading a new one does; the host and tests call it before
        /// building the scene.
        /// </summary>
        public static void ClearScene()
        {
            scene.Clear();
        }

        /// <summary>
        /// The first object in the scene with this name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in scene)
            {
                if (gameObject.name == name)
                {
                    return gameObject;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Calls the method of that name, public or not and without arguments, on each
        /// MonoBehaviour of this object that has one (how the host runs Start, Update and OnGUI).
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                if (!(component is MonoBehaviour))
                {
                    continue;
                }
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null);
                if (method != null)
                {
                    method.Invoke(component, null);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }
}
