// Stand-in for the Unity engine (UnityEngine and its UI, Events, SceneManagement and
// Advertisements namespaces), which can't be had here. It holds only the members that the game's
// scripts, the start and the tests use, and it really runs the scripts: scenes of GameObjects,
// Awake, Start and Update found by reflection, coroutines, and game time that advances one frame
// step at a time. Nothing is drawn and no sound is played: those calls print a line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t) =>
            new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

        public override string ToString() => FormattableString.Invariant($"({x:0.####}, {y:0.####}, {z:0.####})");
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>Copies a GameObject with its components (not its children); the copy is a root
        /// of the active scene.</summary>
        public static T Instantiate<T>(T original) where T : Object => (original as GameObject).Copy() as T;

        public static void Destroy(Object obj)
        {
            var go = (GameObject)obj;
            go.destroyed = true;
            go.transform.Siblings.Remove(go.transform);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = (GameObject)target;
            go.scene.roots.Remove(go.transform);
            go.scene = SceneManager.dontDestroyOnLoad;
            go.scene.roots.Add(go.transform);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal Scene scene = SceneManager.active;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>Of the component types, only RectTransform is taken: it replaces the Transform.</summary>
        public GameObject(string name = "New Game Object", params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            scene.roots.Add(transform);
        }

        public bool activeSelf => active;

        /// <summary>False once the object or one of its parents is inactive or destroyed.</summary>
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>False once the object or one of its parents is destroyed.</summary>
        internal bool alive => !destroyed && (transform.parent == null || transform.parent.gameObject.alive);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>The first active object of the current scene, or of those kept across loads,
        /// with this name.</summary>
        public static GameObject Find(string name) => Engine.Objects().FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }

        internal GameObject Copy()
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (var component in components.Where(c => c != transform))
            {
                var clone = (Component)component.MemberwiseCopy();
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                copy.Attach(clone);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        internal object MemberwiseCopy() => MemberwiseClone();
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>Setting it keeps the local position and scale.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Siblings.Remove(this);
                parentTransform = value;
                Siblings.Add(this);
            }
        }

        /// <summary>The parent's children, or the scene's roots, in drawing order.</summary>
        internal List<Transform> Siblings => parentTransform?.children ?? gameObject.scene.roots;

        public int GetSiblingIndex() => Siblings.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            Siblings.Remove(this);
            Siblings.Insert(Math.Min(index, Siblings.Count), this);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class RectTransform : Transform { }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the routine at once up to its first yield; it stops when this object is
        /// destroyed or made inactive.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            double wake = 0;
            bool Resume()
            {
                if (!routine.MoveNext()) return false;
                wake = Engine.now + ((routine.Current as WaitForSeconds)?.seconds ?? 0) - 1e-6;
                return true;
            }
            if (Resume()) Engine.running.Add(() => gameObject.activeInHierarchy && (Engine.now < wake || Resume()));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Camera : Component
    {
        public float aspect;

        public static Camera main => Engine.Objects().FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>();
    }

    public class SpriteRenderer : Component
    {
        public int sortingOrder;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"[sound] {clip.name}");
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void SetString(string key, string value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        /// <summary>No browser here: it prints the URL.</summary>
        public static void OpenURL(string url) => Console.WriteLine($"[open URL] {url}");
    }

    public static class Time
    {
        public static float deltaTime => Engine.FrameTime;
    }

    /// <summary>
    /// Not a Unity class: the frame loop that Unity's player runs, which the start and the tests
    /// drive. Each step advances game time by one frame, calls Start once on each active
    /// MonoBehaviour that has not started, then Update, then resumes the coroutines and advances
    /// the tweens.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal static double now;
        /// <summary>Coroutines and tweens: each is stepped once a frame until it returns false.</summary>
        internal static readonly List<Func<bool>> running = new List<Func<bool>>();

        public static void Step()
        {
            now += FrameTime;
            // What starts during this frame is first stepped in the next.
            var steps = running.ToList();
            var behaviours = Objects().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => !b.started))
            {
                if (!b.gameObject.activeInHierarchy) continue;
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in behaviours.Where(b => b.gameObject.activeInHierarchy)) Call(b, "Update");
            foreach (var step in steps)
                if (!step()) running.Remove(step);
        }

        public static void Run(float seconds)
        {
            for (var steps = Math.Round(seconds / FrameTime); steps > 0; steps--) Step();
        }

        internal static IEnumerable<GameObject> Objects() =>
            SceneManager.active.roots.Concat(SceneManager.dontDestroyOnLoad.roots).SelectMany(Tree).ToList();

        static IEnumerable<GameObject> Tree(Transform t) => t.children.SelectMany(Tree).Prepend(t.gameObject);

        internal static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public string name;
        internal readonly List<Transform> roots = new List<Transform>();

        public GameObject[] GetRootGameObjects() => roots.Select(t => t.gameObject).ToArray();
    }

    public static class SceneManager
    {
        /// <summary>Not in Unity: scene files are not written here, so the start registers what
        /// builds a scene from its name.</summary>
        public static Action<string> loader;
        internal static Scene active = new Scene();
        internal static readonly Scene dontDestroyOnLoad = new Scene { name = "DontDestroyOnLoad" };

        public static Scene GetActiveScene() => active;

        /// <summary>Destroys the current scene's objects, except those kept with DontDestroyOnLoad,
        /// and builds the named scene.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (var root in active.roots) root.gameObject.destroyed = true;
            active = new Scene { name = sceneName };
            loader(sceneName);
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;

        public void Invoke() => calls?.Invoke();
    }

    public class UnityEvent<T0>
    {
        UnityAction<T0> calls;

        public void AddListener(UnityAction<T0> call) => calls += call;

        public void Invoke(T0 arg0) => calls?.Invoke(arg0);
    }
}

namespace UnityEngine.UI
{
    public class Selectable : Component
    {
        public enum Transition { ColorTint, Animation }

        public bool interactable = true;
        public Transition transition;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();

        /// <summary>Not a Unity member: a tap on the button. It does nothing while the button is
        /// not interactable or its object is inactive.</summary>
        public void Press()
        {
            if (interactable && gameObject.activeInHierarchy) onClick.Invoke();
        }
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Only World1LevelSelection's using needs this namespace; nothing calls it.</summary>
    public static class Advertisement { }
}
