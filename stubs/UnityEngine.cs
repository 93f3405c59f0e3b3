// Stand-in for the Unity engine (namespace UnityEngine): only what the game's scripts call, doing the
// engine's part in plain C#, plus Engine, the player loop that the host drives: scenes, frames, messages.
// No physics, rendering or sound: a transform has no parent, and triggers are sent by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Dead(Object o) { return (object)o == null || o.destroyed; }

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Destruction is immediate here: the object leaves the scene and its components are
        /// flagged at once, while Unity destroys at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (Dead(obj))
                return;
            GameObject go = obj as GameObject;
            if ((object)go != null)
            {
                foreach (Component c in go.components)
                    c.destroyed = true;
                Engine.scene.Remove(go);
            }
            else
                ((Component)obj).gameObject.components.Remove((Component)obj);
            obj.destroyed = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Engine.scene.Where(go => go.activeSelf).SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public string tag = "Untagged";
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        /// <summary>
        /// Only sets the flag; unlike Unity, no OnEnable or OnDisable is sent.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.name = name;
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        /// <summary>
        /// A tag that is not defined simply matches nothing here, unlike Unity, which throws for
        /// it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.scene.Where(go => go.active && go.tag == tag).ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) { Debug.Log(message); }
        public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }
        public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Engine.Any).Invoke(this, null)); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion localRotation;
        public Vector3 localPosition { get { return position; } set { position = value; } }
    }

    public class Collider : Component { }
    public class Rigidbody : Component { public bool useGravity; }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object { public Texture mainTexture; }
    public class Renderer : Component { public Material material = new Material(); }
    public class SkinnedMeshRenderer : Renderer { }

    public class Animation : Behaviour
    {
        public string playing;
        /// <summary>
        /// Always returns true and only records the name; Unity returns false when no clip of that
        /// name can be played.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        /// <summary>
        /// Sets isPlaying even when clip is null, unlike Unity, where nothing plays without a clip;
        /// isPlaying is also writable here, while Unity's is read-only.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener { public static float volume = 1; }
    public static class Screen { public static bool lockCursor; }
    public static class RenderSettings { public static bool fog; }
    public class SerializeField : Attribute { }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("log: " + message); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static float Distance(Vector3 a, Vector3 b) { return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z)); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
    }

    public struct Color { public float r, g, b, a; }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, so values are lost when the process ends, unlike Unity, which keeps
        /// them on disk between runs.
        /// </summary>
        public static readonly SortedDictionary<string, object> store = new SortedDictionary<string, object>();

        static T Get<T>(string key, T fallback) { object v; return store.TryGetValue(key, out v) && v is T ? (T)v : fallback; }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { store[key] = value; }
        public static void SetFloat(string key, float value) { store[key] = value; }
        public static void SetString(string key, string value) { store[key] = value; }
    }

    public static class Resources
    {
        // An asset of that name when the project's Resources/ folder holds a file of that name, else null.
        public static Object Load(string path, Type type)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0)
                return null;
            // Returns an empty object of the requested type, named after the path and holding none
            // of the file's contents, whereas Unity loads the asset itself.
            Object asset = (Object)Activator.CreateInstance(type);
            asset.name = path;
            return asset;
        }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) { Engine.next = index; }
        /// <summary>
        /// Only prints the URL; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
        public static void Quit() { Console.WriteLine("quit"); Engine.quit = true; }
    }

    // The player loop: the host registers a builder for each scene and runs the frames.
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static bool quit;
        internal static int next = -1;
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static double time;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine { public MonoBehaviour owner; public IEnumerator body; public double until; }

        public static void Load(int level)
        {
            foreach (GameObject go in scene.ToArray())
                Object.Destroy(go);
            routines.Clear();
            next = -1;
            Application.loadedLevel = level;
            scenes[level]();
        }

        // One frame: Start on the scripts not yet started, Update on all, then the coroutines that are due.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in Scripts().Where(b => b.started))
                Call(b, "Update");
            foreach (Routine r in routines.ToArray())
                if (time >= r.until)
                    Step(r);
            EndFrame();
        }

        // The end of the frame (the host's clicks end one too): a scene that a script loaded is built now.
        public static void EndFrame()
        {
            if (next >= 0)
                Load(next);
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return scene.ToArray().SelectMany(go => go.components.ToArray()).OfType<MonoBehaviour>().Where(b => !b.destroyed && b.gameObject.activeSelf && b.enabled);
        }

        // Sends a message (a method found by name, public or not, as Unity does) to each script of the object.
        public static bool Send(GameObject go, string message, params object[] args)
        {
            bool found = false;
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                found |= Call(b, message, args);
            return found;
        }

        static bool Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, Any);
            if (m == null)
                return false;
            Catch(target.GetType().Name + "." + method, () => m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null));
            return true;
        }

        // As in Unity, an exception in a script is logged and the frame goes on.
        static bool Catch(string where, Func<object> action)
        {
            try
            {
                return action() is bool b && b;
            }
            catch (Exception e)
            {
                Console.WriteLine("error in " + where + ": " + e.GetType().Name + ": " + e.Message);
                return false;
            }
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            // A coroutine stops here only when its owner is destroyed; Unity also stops it when
            // the owner's GameObject is deactivated.
            if (r.owner.destroyed || !Catch(r.owner.GetType().Name + " coroutine", () => r.body.MoveNext()))
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.until = time + (wait == null ? 0 : wait.seconds);
        }
    }
}
