// Stand-in for the Unity engine: its objects, components and frame, with only the members that the
// game's scripts and its host call. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps every GameObject in one static list in creation order. Each Application.Frame advances
    /// the clock by a fixed step, starts or updates the behaviours present when the frame begins,
    /// and resumes due coroutines. It then swaps the scene by dropping unkept objects and running
    /// the level's build code.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a GameObject may be passed here; a component fails the cast, unlike Unity, which
        /// keeps that component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        // The live objects, in the order they were made.
        public static readonly List<GameObject> live = new List<GameObject>();

        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform => GetComponent<Transform>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();

        public static GameObject Find(string name) => live.FirstOrDefault(g => g.name == name);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(string className)
        {
            return AddComponent(AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(className) ?? a.GetType("UnityEngine." + className))
                .First(t => t != null));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            (component as MonoBehaviour)?.Call("Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name => gameObject.name;
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // The object's own components first, then its children's.
        public Component[] GetComponentsInChildren(Type type)
        {
            return gameObject.components.Where(type.IsInstanceOfType)
                .Concat(transform.children.SelectMany(c => c.GetComponentsInChildren(type))).ToArray();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform padre;
        private Vector3 mondo;

        public Vector3 localScale = new Vector3(1, 1, 1);

        // World position; moving a transform moves its children with it.
        public Vector3 position
        {
            get => mondo;
            set
            {
                foreach (var child in children)
                    child.position += value - mondo;
                mondo = value;
            }
        }

        public Transform parent
        {
            get => padre;
            // Setting null throws here, and the old parent keeps this transform among its
            // children, unlike Unity, which detaches the transform on null and moves it from the
            // old parent to the new one.
            set { padre = value; value.children.Add(this); }
        }

        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    public class MonoBehaviour : Component
    {
        private bool started;
        // Each running coroutine, with the time at which it resumes.
        private readonly Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

        public void StartCoroutine(IEnumerator routine) => Resume(routine);

        private void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
            else
                routines.Remove(routine);
        }

        // Lifecycle methods are found by name on the script's type, as the engine does.
        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        internal void Tick()
        {
            if (!started)
                Call("Start");
            started = true;
            Call("Update");
        }

        internal void ResumeDue()
        {
            foreach (var routine in routines.Where(r => r.Value <= Time.time).Select(r => r.Key).ToList())
                Resume(routine);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime = 0.02f;
    }

    public static class Application
    {
        // The scenes in build order, each with the code that builds it.
        public static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
        public static int loadedLevel;
        private static int? richiesto;

        public static void LoadLevel(string name) => LoadLevel(levels.FindIndex(l => l.name == name));

        // Carried out at the end of the frame.
        public static void LoadLevel(int index) => richiesto = index;

        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        // One frame: time advances, every live behaviour starts or updates, coroutines that are due
        // resume, and a requested level loads.
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            var behaviours = GameObject.live.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            behaviours.ForEach(b => b.Tick());
            behaviours.ForEach(b => b.ResumeDue());
            if (richiesto is int index)
            {
                richiesto = null;
                Console.WriteLine("load " + levels[index].name);
                GameObject.live.RemoveAll(g => !g.kept);
                loadedLevel = index;
                levels[index].build();
            }
        }
    }
}
