// Stand-in for the Unity engine: a plain replacement holding only the members the game's scripts
// and the example host call. Nothing is drawn; scenes are lists of objects built by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();

        // A new object belongs to the scene that is being built.
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Like the engine, these see only the active objects of the loaded scene.
        public static GameObject Find(string name) => Engine.Objects.Find(o => o.activeSelf && o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.Find(o => o.activeSelf && o.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.Euler(0, 0, 0);
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        // Degrees, turned about z, then x, then y, as the engine does.
        public static Quaternion Euler(float x, float y, float z)
        {
            double half = Math.PI / 360;
            double cx = Math.Cos(x * half), sx = Math.Sin(x * half);
            double cy = Math.Cos(y * half), sy = Math.Sin(y * half);
            double cz = Math.Cos(z * half), sz = Math.Sin(z * half);
            return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Application
    {
        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    // Art is a blank placeholder: a sprite is only its name.
    public class Sprite
    {
        public string name;
    }

    public class SpaceAttribute : Attribute { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    /// <summary>
    /// Not a Unity API: the stand-in's frame loop, which the host drives in the engine's place.
    /// </summary>
    public static class Engine
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<(IEnumerator routine, double until)> routines = new List<(IEnumerator, double)>();
        static double scaledTime;
        static string pendingScene;
        internal static List<GameObject> Objects = new List<GameObject>();
        public static string SceneName { get; private set; }
        public static bool QuitRequested;

        public static void RegisterScene(string name, Action build) => builders[name] = build;

        public static void LoadFirstScene(string name) => Load(name);

        // Update, then the coroutines whose wait has passed in scaled time, then a pending load.
        public static void Frame(double seconds)
        {
            Call("Update");
            scaledTime += seconds * Time.timeScale;
            foreach (var entry in routines.FindAll(r => r.until <= scaledTime))
            {
                routines.Remove(entry);
                StartCoroutine(entry.routine);
            }
            if (pendingScene != null)
                Load(pendingScene);
        }

        internal static void RequestScene(string name) => pendingScene = name;

        // Runs the coroutine to its next yield.
        internal static void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, scaledTime + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        static void Load(string name)
        {
            pendingScene = null;
            routines.Clear();
            Objects = new List<GameObject>();
            SceneName = name;
            builders[name]();
            Call("Awake");
            Call("Start");
        }

        // Scripts declare these privately; as in the engine, an exception is logged and the frame goes on.
        static void Call(string method)
        {
            foreach (var gameObject in Objects.ToArray())
                foreach (var component in gameObject.components.ToArray())
                {
                    var found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                    try
                    {
                        if (gameObject.activeSelf)
                            found?.Invoke(component, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Console.Error.WriteLine($"{e.InnerException.GetType().Name} in {component.GetType().Name}.{method}: {e.InnerException.Message}");
                    }
                }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The switch happens at the end of the current frame.
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public Image image = new Image();
    }

    public class Image
    {
        public Sprite sprite;
    }
}

// Stand-in for the road-building plug-in: the scripts import its namespace and use nothing in it.
namespace EasyRoads3D { }
