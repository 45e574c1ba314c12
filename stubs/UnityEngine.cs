// Stand-in for the Unity engine: only the members the plugins and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Unity's bool also reports false for a destroyed object; this stub checks only for null.
        /// </summary>
        public static implicit operator bool(Object o) => (object)o != null;

        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            var clone = new GameObject(source.name + "(Clone)");
            // Unlike Unity, this copies no field values or children: each component is created new
            // by type and gets its Awake.
            foreach (var component in source.components) clone.AddComponent(component.GetType());
            Scene.Objects.Add(clone);
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        /// <summary>
        /// Sees only objects in Scene.Objects, whereas Unity also finds any active object made with
        /// new GameObject.
        /// </summary>
        public static GameObject Find(string name) => Scene.Objects.Find(o => o.name == name);

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Scene.Call(component, "Awake");
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles;
    }

    public class MonoBehaviour : Component { }

    public record struct Vector3(float x, float y, float z);

    public record struct Quaternion(float x, float y, float z, float w);

    public static class Resources
    {
        public static readonly Dictionary<string, Object> Prefabs = new Dictionary<string, Object>();
        public static Object Load(string path) => Prefabs.TryGetValue(path, out var prefab) ? prefab : null;
    }

    /// <summary>For the host only: the scene's objects, and one frame of it.</summary>
    public static class Scene
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();

        public static void Frame()
        {
            foreach (var o in Objects.ToArray())
                foreach (var component in o.components.ToArray()) Call(component, "Update");
        }

        // Unity calls the private Awake and Update by name.
        internal static void Call(Component component, string method) =>
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
    }
}
