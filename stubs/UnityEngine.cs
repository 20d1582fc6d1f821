// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which is not rebuilt here:
// only the members that the scripts in src/ and the console host call, and a frame step (Engine) in place of Unity's player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public class Object
    {
        public string name { get; set; }
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public float GetFloat(string name) => floats.GetValueOrDefault(name);

        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            // The Transform is not in the component list, so GetComponent<Transform> gives null
            // here, whereas Unity returns the transform.
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here: no OnEnable or OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Transform parent { get; private set; }

        public void SetParent(Transform parent)
        {
            this.parent = parent;
            // The old parent keeps this child in its list, unlike Unity, where reparenting removes
            // it.
            parent.children.Add(this);
        }

        // A path such as "Old_page/Text" names a child, then its child; inactive ones are found too.
        public Transform Find(string path)
        {
            var found = this;
            foreach (var part in path.Split('/'))
            {
                found = found?.children.FirstOrDefault(child => child.gameObject.name == part);
            }
            return found;
        }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    public static class Mathf
    {
        public static float Repeat(float t, float length) => t - MathF.Floor(t / length) * length;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public static class Application
    {
        private static readonly List<string> openedURLs = new List<string>();

        // No browser here: the URLs are kept, in the order they were given.
        public static IReadOnlyList<string> OpenedURLs => openedURLs;

        public static void OpenURL(string url) => openedURLs.Add(url);
    }

    // What Unity's player loop does: it holds the scene's objects and runs the frames.
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void NewScene() => objects.Clear();

        // One frame: Start once on each MonoBehaviour of an object active in the hierarchy, then Update on every one of them.
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
        }

        private static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(behaviour, null);
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }
}
