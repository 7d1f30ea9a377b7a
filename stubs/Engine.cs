// Stand-in for the Unity engine's runtime (UnityEngine): Application, PlayerPrefs, Time, Input and the UI's
// EventSystem with the members that src/ calls, and Engine, which is no Unity type: it holds the scenes in
// build order and plays the engine's frame, for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    /// <summary>Keeps ints in memory; an unset key reads 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The scaled time since the start.</summary>
        public static float time;
    }

    /// <summary>A click or a key press holds for the next frame only.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        internal static GameObject pointed;
        /// <summary>The stand-in has no touch screen.</summary>
        public static int touchCount => 0;
        public static Touch GetTouch(int index) => throw new ArgumentException("Index out of bounds.");
        static bool clicked;
        static KeyCode? pressed;

        public static bool GetMouseButtonDown(int button) => clicked && button == 0;
        public static bool GetKeyDown(KeyCode key) => pressed == key;

        /// <summary>A mouse click; on is the active UI object under the pointer, if any, until the next click.</summary>
        public static void Click(float x, float y, GameObject on = null)
        {
            mousePosition = new Vector3(x, y, 0);
            clicked = true;
            pointed = on;
        }
        public static void Press(KeyCode key) => pressed = key;

        internal static void Clear()
        {
            clicked = false;
            pressed = null;
        }
    }

    public struct Touch
    {
        public int fingerId;
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static int loadedLevel;
        /// <summary>What OpenURL and Quit were asked for.</summary>
        public static string openedURL;
        public static bool quitAsked;

        public static void LoadLevel(string name) => LoadLevel(Engine.scenes.FindIndex(s => s.name == name));

        /// <summary>Destroys the scene's objects with their pending Invokes and Start records, then builds the new scene.</summary>
        public static void LoadLevel(int index)
        {
            Engine.objects.Clear();
            Engine.invokes.Clear();
            Engine.started.Clear();
            loadedLevel = index;
            loadedLevelName = Engine.scenes[index].name;
            Engine.scenes[index].build();
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("open " + url);
        }

        public static void Quit()
        {
            quitAsked = true;
            Console.WriteLine("quit");
        }
    }

    public static class Engine
    {
        public const float frameTime = 1 / 60f;
        /// <summary>The scenes in build order, each with the builder that puts its objects in place.</summary>
        public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float at)> invokes =
            new List<(MonoBehaviour target, string method, float at)>();
        internal static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>The newest object of the scene with that name, active or not.</summary>
        public static GameObject Find(string name) => objects.LastOrDefault(o => o.name == name);

        /// <summary>
        /// One frame: Awake and Start of the new scripts of active objects, Update of every enabled script
        /// of an active object, then time advances and the Invokes that are due run.
        /// </summary>
        public static void Frame()
        {
            List<MonoBehaviour> fresh = Scripts().Where(started.Add).ToList();
            foreach (MonoBehaviour script in fresh) Call(script, "Awake");
            foreach (MonoBehaviour script in fresh) Call(script, "Start");
            foreach (MonoBehaviour script in Scripts().Where(s => s.enabled)) Call(script, "Update");
            Time.time += frameTime * Time.timeScale;
            foreach (var due in invokes.Where(i => i.at <= Time.time).OrderBy(i => i.at).ToList())
            {
                invokes.Remove(due);
                Call(due.target, due.method);
            }
            Input.Clear();
        }

        static List<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        internal static void Call(MonoBehaviour script, string method, params object[] args) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, args);
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();

        /// <summary>Whether the pointer (-1, the mouse) is over an active UI object.</summary>
        public bool IsPointerOverGameObject(int pointerId) =>
            pointerId == -1 && Input.pointed != null && Input.pointed.activeSelf;
    }
}
