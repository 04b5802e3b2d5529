// Stand-in for the Unity engine's player loop (not Unity's code). The host program supplies the
// scenes' contents and the player's input, and runs frames: each frame wakes (Awake) newly active
// scripts, starts them (Start), updates every active one (Update), then resumes coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        private static int pendingLoad = -1;
        internal static int loadedLevel;

        /// <summary>Set by Application.Quit.</summary>
        public static bool Quitting { get; internal set; }

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator routine;
            public float wait;
            public bool stopped;
        }

        /// <summary>Adds a scene to the build; its index is the order of adding.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        internal static int SceneIndex(string name)
        {
            return scenes.FindIndex(s => s.Key == name);
        }

        internal static void RequestLoad(int index) { pendingLoad = index; }

        /// <summary>
        /// Destroys every object not kept by DontDestroyOnLoad, builds the scene and wakes and starts
        /// its scripts, so that the scene is ready before the player's next input.
        /// </summary>
        public static void Load(int index)
        {
            foreach (GameObject go in objects.ToArray())
                if (!go.kept && go.transform.parent == null) Destroy(go);
            loadedLevel = index;
            scenes[index].Value();
            Begin(components.ToArray());
        }

        /// <summary>Destroys every object, kept ones too, and forgets the scenes (a fresh start).</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Destroy(go);
            scenes.Clear();
            pendingLoad = -1;
            Quitting = false;
            Time.timeScale = 1;
            Input.Clear();
        }

        /// <summary>The key is released in the next frame.</summary>
        public static void KeyUp(KeyCode key) { Input.keysUp.Add(key); }

        /// <summary>The mouse moves by (x, y) with the button held in the next frame.</summary>
        public static void Drag(float x, float y)
        {
            Input.mouseHeld = true;
            Input.mouseX = x;
            Input.mouseY = y;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
        }

        public static void Frame()
        {
            // Each frame lasts exactly 1/60 s times timeScale, whereas Unity measures the frame's
            // real time. So "wait 1" always runs 60 frames.
            Time.deltaTime = FrameTime * Time.timeScale;
            Component[] live = components.ToArray();
            Begin(live);
            foreach (Component c in live)
                if (IsRunning(c) && c.started) Send(c, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.stopped || !IsRunning(co.owner)) { coroutines.Remove(co); continue; }
                co.wait -= Time.deltaTime;
                if (co.wait <= 0) Step(co);
            }
            Input.Clear();
            if (pendingLoad >= 0)
            {
                int index = pendingLoad;
                pendingLoad = -1;
                Load(index);
            }
        }

        /// <summary>Awake for every newly active script, then Start for each.</summary>
        private static void Begin(Component[] live)
        {
            // Scripts wake only when a load or a frame begins. Unity instead calls Awake as soon
            // as an active object gets the script.
            foreach (Component c in live)
                if (IsRunning(c) && !c.awoken) { c.awoken = true; Send(c, "Awake"); }
            foreach (Component c in live)
                if (IsRunning(c) && c.awoken && !c.started) { c.started = true; Send(c, "Start"); }
        }

        internal static void StartCoroutine(Coroutine co)
        {
            coroutines.Add(co);
            Step(co);
        }

        private static void Step(Coroutine co)
        {
            if (co.stopped || !co.routine.MoveNext() || co.stopped)
            {
                coroutines.Remove(co);
                return;
            }
            co.wait = co.routine.Current is WaitForSeconds w ? w.seconds : 0;
        }

        private static bool IsRunning(Component c)
        {
            return !c.destroyed && c.gameObject.activeInHierarchy;
        }

        private static void Send(Component c, string message)
        {
            MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(c, null);
        }

        internal static void Destroy(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
                foreach (Component c in go.components.ToArray()) Destroy(c);
                objects.Remove(go);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            }
            else if (obj is Component c)
            {
                if (c.awoken) Send(c, "OnDestroy");
                components.Remove(c);
            }
            obj.destroyed = true;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loadedLevel; } }
        /// <summary>
        /// Returns nothing, and the scene loads all at once at the end of the current frame. Unity
        /// returns an AsyncOperation and loads over later frames.
        /// </summary>
        public static void LoadLevelAsync(string name) { Engine.RequestLoad(Engine.SceneIndex(name)); }
        public static void LoadLevelAsync(int index) { Engine.RequestLoad(index); }
        /// <summary>
        /// Only sets a flag that ends Program's loop, whereas Unity closes the player.
        /// </summary>
        public static void Quit() { Engine.Quitting = true; }
        /// <summary>
        /// Prints the address instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("Opening " + url); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The frame's time scaled by timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        internal static bool mouseHeld;
        internal static float mouseX, mouseY;

        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static float GetAxis(string axis)
        {
            // Any other axis name gives 0 in this stub. Unity throws for an axis that is not set
            // up in its input settings.
            return axis == "Mouse X" ? mouseX : axis == "Mouse Y" ? mouseY : 0;
        }

        internal static void Clear()
        {
            keysUp.Clear();
            mouseHeld = false;
            mouseX = mouseY = 0;
        }
    }

    /// <summary>An in-memory store of saved values.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are lost when the process ends, unlike Unity, which
        /// stores them on disk. Save below does nothing.
        /// </summary>
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void Save() { }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();
        /// <summary>An integer from min up to, but not including, max.</summary>
        public static int Range(int min, int max) { return generator.Next(min, max); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }
}
