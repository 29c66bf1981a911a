// Stand-in for the Unity engine: objects, components and the player loop that the start drives one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        /// <summary>
        /// Unity destroys at the end of the frame and also sends OnDestroy; this stub marks the
        /// object destroyed at once and sends only OnDisable.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var c in go.components) Engine.Call(c, "OnDisable");
            }
            else
            {
                Engine.Call(obj, "OnDisable");
            }
            obj.destroyed = true;
        }

        // scenes here keep their objects when another one loads
        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Only components added through AddComponent are searched, so a Transform is never found,
        /// unlike in Unity.
        /// </summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            return Engine.components.OfType<T>()
                .Where(c => (c as Component).alive && (includeInactive || (c as Component).gameObject.activeInHierarchy)).ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
        }

        /// <summary>
        /// Unity also sends Awake to a new component; this stub sends only OnEnable.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.components.Add(component);
            if (activeInHierarchy) Engine.Call(component, "OnEnable");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only the flag changes: unlike Unity, no OnEnable or OnDisable is sent to the components.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal bool alive => !destroyed && !gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.timers.Add(new Engine.Timer { target = this, method = methodName, due = Engine.now + time });

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.timers.Add(new Engine.Timer { target = this, method = methodName, due = Engine.now + time, rate = repeatRate });

        public bool IsInvoking(string methodName) => Engine.timers.Any(t => t.target == this && t.method == methodName);
    }

    // the host's side of the player loop: the start runs it one frame at a time
    public static class Engine
    {
        internal class Timer
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
        }

        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static double now;
        internal static float deltaTime;
        internal static bool quitRequested;
        public static bool quit { get; private set; }

        // a new session: every object is destroyed, time starts again
        public static void Reset()
        {
            foreach (var c in components.Where(c => c.alive).ToList()) Object.Destroy(c.gameObject);
            components.Clear();
            timers.Clear();
            keys.Clear();
            now = 0;
            quitRequested = quit = false;
        }

        // the key is down in the next frame only
        public static void PressKey(KeyCode key) => keys.Add(key);

        public static void Frame(float step)
        {
            if (quit) return;
            now += step;
            deltaTime = step;
            var running = components.OfType<MonoBehaviour>().Where(b => b.alive && b.gameObject.activeInHierarchy).ToList();
            foreach (var b in running.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in running.Where(b => b.alive && b.gameObject.activeInHierarchy)) Call(b, "Update");
            Timer timer;
            while ((timer = timers.Where(t => t.due <= now + 1e-4).OrderBy(t => t.due).FirstOrDefault()) != null)
            {
                if (timer.rate > 0) timer.due += timer.rate; else timers.Remove(timer);
                if (timer.target.alive) Call(timer.target, timer.method);
            }
            keys.Clear();
            if (quitRequested)
            {
                foreach (var c in components.Where(c => c.alive).ToList()) Call(c, "OnApplicationQuit");
                quit = true;
            }
        }

        // calls a script's message by name, private ones too; an exception is logged and the loop goes on
        internal static void Call(object target, string method)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
