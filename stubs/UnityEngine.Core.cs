// Stand-in for the Unity engine (UnityEngine): objects, components, the frame loop's hooks that a
// host calls, coroutines, scene change requests. Only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";

        protected Object CloneObject() { var o = (Object)MemberwiseClone(); o.name = name + "(Clone)"; return o; }

        public static Object Instantiate(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return go.CloneInScene();
            var copy = original.CloneObject();
            copy.name = original.name;
            return copy;
        }

        public static implicit operator bool(Object o) => o is not null;
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { name = name };
            transform.owner = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        internal GameObject CloneInScene()
        {
            var go = new GameObject(name + "(Clone)");
            go.tag = tag;
            go.transform.position = transform.position;
            go.transform.rotation = transform.rotation;
            return go;
        }

        public static GameObject Find(string name)
        {
            foreach (var go in Engine.objects) if (go.name == name) return go;
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (var go in Engine.objects) if (go.tag == tag) return go;
            return null;
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.name = name;
            c.owner = this;
            components.Add(c);
            if (c is Behaviour b) Engine.pendingAwake.Add(b);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (c is T t) return t;
            return null;
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (var c in components) if (c.GetType().Name == type) return c;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner?.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        /// <summary>The engine's own per-frame work for this component (physics, animation).</summary>
        internal virtual void Tick() { }
        public T GetComponent<T>() where T : class => owner.GetComponent<T>();
        public Component GetComponent(Type type) => owner.GetComponent(type);
        public Component GetComponent(string type) => owner.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>A running coroutine; a coroutine that yields one waits until it has finished.</summary>
    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingFor;
        internal MonoBehaviour owner;
        internal int lastFrame;
        public bool done { get; internal set; }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this };
            co.stack.Push(routine);
            Engine.Advance(co);
            if (!co.done) Engine.coroutines.Add(co);
            return co;
        }

    }

    /// <summary>
    /// The frame loop's hooks, as the engine drives a scene: objects made since the last frame get
    /// Awake, then Start (a Start that returns IEnumerator runs as a coroutine), then every
    /// behaviour's Update, then the coroutines waiting for the next frame.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> pendingAwake = new List<Behaviour>();
        internal static readonly List<Behaviour> pendingStart = new List<Behaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        /// <summary>Set every frame after the first; the frame's length in seconds before timeScale.</summary>
        public static float frameSeconds = 1f / 30f;
        /// <summary>
        /// Called once a frame before Update: the SWF player's playback hooks in here, as its camera
        /// behaviour moves the clips on right after it hands out the mouse events, so a clip that a
        /// tap set playing has moved on when the scripts look at it.
        /// </summary>
        public static event Action BeforeUpdate;
        public static int frameCount { get; private set; }

        /// <summary>Drops the current scene's objects and running coroutines (a scene change).</summary>
        public static void ClearScene()
        {
            objects.Clear(); pendingAwake.Clear(); pendingStart.Clear(); coroutines.Clear();
            Application.pendingLevel = null;
        }

        /// <summary>Runs Awake for every behaviour made since the last call (the scene's load).</summary>
        public static void AwakeAll()
        {
            while (pendingAwake.Count > 0)
            {
                var list = new List<Behaviour>(pendingAwake);
                pendingAwake.Clear();
                foreach (var b in list) { Call(b, "Awake"); pendingStart.Add(b); }
            }
        }

        /// <summary>One frame: time moves on, Start for new behaviours, Update, coroutines.</summary>
        public static void Step()
        {
            AwakeAll();
            Time.deltaTime = frameSeconds * Time.timeScale;
            Time.time += Time.deltaTime;
            frameCount++;
            var starting = new List<Behaviour>(pendingStart);
            pendingStart.Clear();
            foreach (var b in starting)
            {
                if (!objects.Contains(b.gameObject)) continue;
                var r = Call(b, "Start");
                if (r is IEnumerator e && b is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            BeforeUpdate?.Invoke();
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray())
                    if (c is Behaviour b && b.enabled && !pendingStart.Contains(b)) Call(b, "Update");
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || !coroutines.Contains(co)) continue;
                if (co.lastFrame == frameCount || Waiting(co.waitingFor)) continue;
                Advance(co);
                if (co.done) coroutines.Remove(co);
            }
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray()) c.Tick();
        }

        static bool Waiting(object w) => w switch
        {
            Coroutine c => !c.done,
            WWW www => !www.isDone,
            _ => false,
        };

        internal static void Advance(Coroutine co)
        {
            co.waitingFor = null;
            co.lastFrame = frameCount;
            while (co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                if (!top.MoveNext()) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitingFor = y;
                if (Waiting(y) || y == null || !(y is Coroutine || y is WWW)) return;
            }
            co.done = true;
        }

        /// <summary>Calls a message method (Awake, Start, Update, OnTriggerEnter, …) if the script has one.</summary>
        public static object Call(Component target, string message, params object[] args)
        {
            var m = target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null || m.GetParameters().Length != args.Length) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
        }

        /// <summary>Sends a trigger message (OnTriggerEnter/Stay/Exit) to every script on an object.</summary>
        public static void SendTrigger(GameObject target, string message, Collider other)
        {
            // A contact with a solid (non-trigger) collider holds the other's body up until it ends.
            var body = other?.GetComponent<Rigidbody>();
            var solid = target.GetComponent<Collider>();
            if (body != null && solid != null && !solid.isTrigger)
            {
                if (message == "OnTriggerExit") body.surfaces.Remove(target); else body.surfaces.Add(target);
            }
            foreach (var c in target.components.ToArray())
                if (c is Behaviour b && b.enabled) Call(b, message, other);
        }
    }


    public static class Application
    {
        internal static string pendingLevel;
        /// <summary>The scene that LoadLevel asked for, until the host loads it.</summary>
        public static string PendingLevel => pendingLevel;
        public static string loadedLevelName = "";
        /// <summary>The folder where saved data lives; the host sets it.</summary>
        public static string persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "save");
        public static bool quitRequested;
        public static void LoadLevel(string name) { pendingLevel = name; }
        public static void Quit() { quitRequested = true; }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        public static Action<string> output = Console.WriteLine;
        public static void Log(object message) => output(message?.ToString() ?? "Null");
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static float value => (float)rng.NextDouble();
    }

    public static class Screen
    {
        // A phone held sideways, as the game is played.
        public static int width = 1136;
        public static int height = 640;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly List<Touch> current = new List<Touch>();
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static int touchCount => current.Count;
        public static Touch[] touches => current.ToArray();
        public static Touch GetTouch(int index) => current[index];
        public static bool GetKey(KeyCode key) => held.Contains(key);
        /// <summary>The host's hooks: the touches and keys of this frame.</summary>
        public static void SetTouches(params Touch[] touches) { current.Clear(); current.AddRange(touches); }
        public static void SetKey(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
    }

    public static class Resources
    {
        /// <summary>A blank placeholder texture named by its path.</summary>
        public static Object Load(string path) => new Texture2D { name = path };
        public static void UnloadUnusedAssets() { }
    }
}
