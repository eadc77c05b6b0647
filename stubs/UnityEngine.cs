// Stand-in for the Unity engine (UnityEngine). Only the members the game's scripts call, behaving as
// Unity does where a script depends on it, plus Engine: the host's part (the Unity player), which the
// example uses to load scenes from its build list, run frames at a fixed step and pass input.
// What a player would see or hear and the scripts do not print is printed here in one short line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        /// <summary>
        /// Prints only x and y, with up to two decimals, for example (1.5, -3). Unity's
        /// Vector3.ToString includes z as well.
        /// </summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public enum KeyCode { Escape }

    public enum RuntimePlatform { Android, IPhonePlayer }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) => rng.Next(min, max);
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.Pointer;
        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key) && !Engine.keysBefore.Contains(key);
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Application
    {
        /// <summary>The game is built for Android here.</summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static int loadedLevel => Engine.loadedIndex;
        public static void LoadLevel(int index) => Engine.RequestLoad(index);
        public static void OpenURL(string url) => Console.WriteLine("opened " + url);

        /// <summary>As Unity does on a clean quit, the PlayerPrefs are saved.</summary>
        public static void Quit()
        {
            Console.WriteLine("game quit");
            PlayerPrefs.Save();
            Engine.HasQuit = true;
        }
    }

    /// <summary>Kept in memory; Save writes them to File where the host has set one (Load does).</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static string File;

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();

        public static void Load(string file)
        {
            File = file;
            if (!System.IO.File.Exists(file)) return;
            foreach (var line in System.IO.File.ReadAllLines(file))
            {
                var parts = line.Split('=');
                if (parts.Length == 2 && int.TryParse(parts[1], out var value)) ints[parts[0]] = value;
            }
        }

        public static void Save()
        {
            if (File != null) System.IO.File.WriteAllLines(File, ints.Select(p => p.Key + "=" + p.Value));
        }
    }

    public class Object
    {
        string objectName;

        public string name
        {
            get => this is Component c && c.gameObject != null ? c.gameObject.name : objectName;
            set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.kept = true;
        }

        /// <summary>Destroys a GameObject and its children at once (Unity waits for the end of the frame).</summary>
        public static void Destroy(Object obj)
        {
            // Destroying a component is ignored in this stub, whereas Unity removes that component
            // from its object.
            if (!(obj is GameObject go)) return;
            go.destroyed = true;
            foreach (var child in go.transform.children) Destroy(child.gameObject);
        }

        /// <summary>
        /// The rotation argument is unused here, while Unity gives the copy that rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = Engine.Clone((GameObject)(Object)original);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return (T)(Object)copy;
        }

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws when the tag is not defined
        /// in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// No OnEnable or OnDisable is sent here, unlike Unity, which sends them when the active
        /// state changes.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component
        {
            // Neither Awake nor OnEnable runs on the new script here, while Unity runs both inside
            // AddComponent. Start runs in the next Frame.
            var component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Finds active objects only, those kept across loads first, as Unity does.</summary>
        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component CopyTo(GameObject target)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = target;
            if (copy is MonoBehaviour behaviour) behaviour.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }

        /// <summary>World position: the parent's position plus the local one (no parent scale or rotation).</summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public Transform parent => parentTransform;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Angles are added component by component here, while Unity composes rotations, so the
        /// results differ once more than one axis turns.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>A clip is taken to last one second unless the source loops.</summary>
    public class AudioSource : Component
    {
        public bool loop;
        float startedAt = float.NegativeInfinity;

        public bool isPlaying => loop ? startedAt > float.NegativeInfinity : Time.unscaledTime - startedAt < 1f;

        public void Play()
        {
            startedAt = Time.unscaledTime;
            Console.WriteLine("sound " + name + " plays");
        }

        public void Stop() => startedAt = float.NegativeInfinity;
    }

    /// <summary>Particles are not drawn here.</summary>
    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }

    public class Camera : Component
    {
        /// <summary>
        /// This stub always returns the same camera, while Unity returns the first enabled camera
        /// tagged MainCamera, or null if there is none.
        /// </summary>
        public static Camera main { get; } = new Camera();
        /// <summary>Screen and world map one to one.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Returns nothing here, whereas Unity returns a Coroutine that can be yielded on or
        /// stopped.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            if (repeatRate <= 0.00001f) throw new InvalidOperationException("Invoke repeat rate has to be larger than 0.00001F");
            Engine.invokes.Add(new Engine.Repeat { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>
    /// The host's part of the engine (not a Unity API): the build list and the scene builder, the frame
    /// loop on a fixed step, and the pointer, keys and button presses that the example passes in.
    /// </summary>
    public static class Engine
    {
        public const float Step = 1f / 30f;
        public static string[] BuildList = new string[0];
        public static Action<string> BuildScene;
        public static bool HasQuit;
        public static Vector3 Pointer;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();
        internal static readonly List<Repeat> invokes = new List<Repeat>();
        internal static int loadedIndex;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(GameObject owner, Func<float, bool> tick)> tickers = new List<(GameObject, Func<float, bool>)>();
        static readonly List<(MonoBehaviour target, MethodInfo method, object[] args)> sends = new List<(MonoBehaviour, MethodInfo, object[])>();
        static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static GameObject pressed, held;
        static bool releasing;
        static int pendingLoad = -1, frame;

        internal class Repeat { public MonoBehaviour owner; public string method; public float next, rate; }
        class Routine { public MonoBehaviour owner; public IEnumerator body; public float wakeAt; public int since; }

        public static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed);
        public static string SceneName => BuildList[loadedIndex];

        /// <summary>Drops every object, kept ones too, every pending call and the ad plug-ins' state: a fresh player.</summary>
        public static void Reset()
        {
            foreach (var g in objects) g.destroyed = true;
            objects.Clear(); invokes.Clear(); routines.Clear(); tickers.Clear(); sends.Clear(); touching.Clear(); keys.Clear(); keysBefore.Clear();
            pressed = held = null; releasing = false; pendingLoad = -1; HasQuit = false;
            Time.timeScale = 1f;
            admob.Admob.instance = null;
            Advertisements.Advertisement.initialized = false;
            PlayerPrefs.DeleteAll();
            PlayerPrefs.File = null;
        }

        public static void LoadNow(string scene)
        {
            SceneManagement.SceneManager.LoadScene(scene);
            if (pendingLoad >= 0) Load();
        }

        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= BuildList.Length) Console.WriteLine("scene with build index " + index + " couldn't be loaded");
            else pendingLoad = index;
        }

        static void Load()
        {
            loadedIndex = pendingLoad;
            pendingLoad = -1;
            foreach (var g in objects.Where(g => !Root(g).kept)) g.destroyed = true;
            objects.RemoveAll(g => g.destroyed);
            Console.WriteLine("scene " + SceneName + " loaded");
            BuildScene(SceneName);
        }

        static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);

        /// <summary>Press the pointer on an object; it gets OnMouseDown in the next frame if its collider is on.</summary>
        public static void Press(GameObject target) { pressed = target; releasing = false; }
        public static void Release() => releasing = true;
        public static void HoldKey(KeyCode key) => keys.Add(key);
        /// <summary>Lets go of the keys held in the last frame, so that the next hold is a new press.</summary>
        public static void ReleaseKeys() => keysBefore.Clear();

        /// <summary>A button press: the method runs on the object's scripts during the next frame. False if none has it.</summary>
        public static bool Send(GameObject target, string method, params float[] numbers)
        {
            var found = false;
            foreach (var behaviour in target.components.OfType<MonoBehaviour>())
                foreach (var m in Methods(behaviour.GetType(), method).Where(m => m.GetParameters().Length == numbers.Length))
                {
                    var args = m.GetParameters().Select((p, i) => Convert.ChangeType(numbers[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                    sends.Add((behaviour, m, args));
                    found = true;
                    break;
                }
            if (found) Frame();
            return found;
        }

        public static void Run(float seconds)
        {
            for (var i = 0; i < Math.Round(seconds / Step); i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            Time.unscaledTime += Step;
            Time.time += Step * Time.timeScale;

            if (pressed != null)
            {
                var collider = pressed.GetComponent<BoxCollider>();
                if (!pressed.destroyed && pressed.activeInHierarchy && collider != null && collider.enabled)
                {
                    held = pressed;
                    Message(held, "OnMouseDown");
                }
                pressed = null;
            }
            else if (held != null && releasing)
            {
                Message(held, "OnMouseUp");
                held = null;
            }
            else if (held != null) Message(held, "OnMouseDrag");
            if (releasing && held == null) releasing = false;

            foreach (var b in Behaviours().Where(b => !b.started).ToList())
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Behaviours().ToList()) Call(b, "Update");

            foreach (var (target, method, args) in sends.ToList()) Invoke(target, method, args);
            sends.Clear();

            foreach (var r in invokes.ToList())
                while (Time.time >= r.next && invokes.Contains(r) && !r.owner.gameObject.destroyed)
                {
                    r.next += r.rate;
                    Call(r.owner, r.method);
                }
            invokes.RemoveAll(r => r.owner.gameObject.destroyed);

            foreach (var r in routines.ToList())
                if (r.owner.gameObject.destroyed) routines.Remove(r);
                else if (r.since < frame && Time.time >= r.wakeAt) Advance(r);

            foreach (var t in tickers.ToList())
                if (t.owner.destroyed || !t.tick(Step * Time.timeScale)) tickers.Remove(t);

            Triggers();
            keysBefore.Clear();
            keysBefore.UnionWith(keys);
            keys.Clear();
            if (pendingLoad >= 0) Load();
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>());

        static void Message(GameObject target, string method, params object[] args)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Call(b, method, args);
        }

        /// <summary>Two enabled box colliders that have just come to overlap each get OnTriggerEnter(other).</summary>
        static void Triggers()
        {
            var boxes = Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (var i = 0; i < boxes.Count; i++)
                for (var j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    // Any two enabled boxes that overlap get OnTriggerEnter here, with sizes not
                    // scaled. Unity sends it only when one collider is a trigger and one object
                    // has a Rigidbody, and it scales boxes by the transform.
                    if (Math.Abs(pa.x - pb.x) * 2 >= a.size.x + b.size.x || Math.Abs(pa.y - pb.y) * 2 >= a.size.y + b.size.y) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Message(a.gameObject, "OnTriggerEnter", b);
                    Message(b.gameObject, "OnTriggerEnter", a);
                }
            touching.Clear();
            touching.UnionWith(now);
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var found))
                methods[(type, name)] = found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == name).ToArray();
            return found;
        }

        /// <summary>Calls a script's method by name, as Unity's messages do; an exception is printed and play goes on.</summary>
        internal static object Call(MonoBehaviour target, string name, params object[] args)
        {
            var method = Methods(target.GetType(), name).FirstOrDefault(m => m.GetParameters().Length == args.Length);
            return method == null ? null : Invoke(target, method, args);
        }

        static object Invoke(object target, MethodInfo method, object[] args)
        {
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }

        static void Report(Exception e)
        {
            var where = new StackTrace(e).GetFrames().Select(f => f.GetMethod()).FirstOrDefault(m => m?.DeclaringType?.Assembly != typeof(Engine).Assembly);
            Console.WriteLine(e.GetType().Name + ": " + e.Message + (where == null ? "" : " (in " + where.DeclaringType?.Name + "." + where.Name + ")"));
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            try
            {
                if (routine.body.MoveNext())
                {
                    routine.since = frame;
                    routine.wakeAt = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
                    return;
                }
            }
            catch (Exception e) { Report(e); }
            routines.Remove(routine);
        }

        /// <summary>A tween: called each frame with the scaled time step until it returns false or its object goes.</summary>
        internal static void AddTicker(GameObject owner, Func<float, bool> tick) => tickers.Add((owner, tick));
        internal static int RemoveTickers(GameObject owner) => tickers.RemoveAll(t => t.owner == owner);

        internal static GameObject Clone(GameObject original)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            copy.components.AddRange(original.components.Select(c => c.CopyTo(copy)));
            foreach (var child in original.transform.children) Clone(child.gameObject).transform.SetParent(copy.transform, false);
            return copy;
        }
    }
}
