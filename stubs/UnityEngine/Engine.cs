// Stand-in for the Unity player loop, the host's side of it: the scene registry (build order),
// waking a built scene, the fixed-step frame (Start, Update, coroutines and Invokes, LateUpdate,
// physics, destroys, scene loads) and the printed trace of what a player sees and hears.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
    /// <summary>One line for each change a player would see or hear.</summary>
    public static class Trace
    {
        public static readonly List<string> Lines = new List<string>();
        /// <summary>Print each line to the console as it comes (play sets it).</summary>
        public static bool Echo;
        public static void Line(string line)
        {
            if (!Engine.Awake) return; // nothing is seen while a scene is being built
            Lines.Add(line);
            if (Echo) System.Console.WriteLine(line);
        }
        public static void Clear() => Lines.Clear();
        public static bool Has(string part) => Lines.Any(l => l.Contains(part));
    }

    public static class Engine
    {
        /// <summary>Seconds of game time one frame runs (at timeScale 1).</summary>
        public const float FrameStep = 0.02f;
        static readonly List<string> sceneNames = new List<string>();
        static readonly Dictionary<string, System.Action> builders = new Dictionary<string, System.Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour who, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<(Object what, float at)> destroys = new List<(Object, float)>();
        static string pendingScene;

        /// <summary>False while a scene is being built: its objects wake together afterwards.</summary>
        public static bool Awake { get; private set; } = true;
        public static string SceneName { get; private set; }
        public static int SceneIndex => sceneNames.IndexOf(SceneName);
        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(string name, System.Action build)
        {
            if (!builders.ContainsKey(name)) sceneNames.Add(name);
            builders[name] = build;
        }

        public static string SceneAt(int index) => sceneNames[index];

        /// <summary>Clears every object, timer and setting: a fresh start for a test.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) if (!go.destroyed) Kill(go);
            objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear();
            pendingScene = null; SceneName = null; QuitRequested = false; Awake = true;
            Time.Reset(); PlayerPrefs.DeleteAll(); Social.Reset(); Input.ClearTouches(); Physics.Reset();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Trace.Clear();
        }

        /// <summary>Builds the named scene now and wakes its objects, as Unity does after a load.</summary>
        public static void Load(string name)
        {
            if (!builders.TryGetValue(name, out System.Action build))
            {
                Debug.LogError("Scene '" + name + "' is not in the build");
                return;
            }
            foreach (GameObject go in objects.ToList())
                if (!go.destroyed && !RootOf(go).dontDestroy) Kill(go);
            objects.RemoveAll(g => g.destroyed);
            coroutines.RemoveAll(c => c.owner.destroyed);
            invokes.RemoveAll(i => i.who.destroyed);
            destroys.Clear();
            SceneName = name;
            Trace.Line("scene loaded: " + name);
            Awake = false;
            try { build(); }
            finally { Awake = true; }
            foreach (GameObject go in objects.ToList())
                if (go.transform.parent == null) Wake(go);
        }

        internal static void RequestLoad(string name) => pendingScene = name;

        /// <summary>Runs frames for the given seconds of real time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)System.Math.Round(seconds / FrameStep);
            for (int i = 0; i < frames && !QuitRequested; i++) Frame();
        }

        public static void Frame()
        {
            Time.Advance(FrameStep);
            foreach (MonoBehaviour b in Live().ToList())
                if (b.awoken && !b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Message(b, "Start");
                }
            Each("Update");
            foreach (Coroutine c in coroutines.ToList())
                if (!c.done && Due(c.resumeAt)) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (var inv in invokes.Where(i => Due(i.at)).ToList())
            {
                invokes.Remove(inv);
                if (!inv.who.destroyed) Message(inv.who, inv.method);
            }
            Each("LateUpdate");
            Physics.Step(Time.deltaTime);
            foreach (var d in destroys.Where(d => Due(d.at)).ToList())
            {
                destroys.Remove(d);
                if (d.what is GameObject go) Kill(go);
                else if (d.what is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); Changed(); }
            }
            objects.RemoveAll(g => g.destroyed);
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Live().ToList())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Message(b, message);
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (GameObject go in AllObjects())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour b) yield return b;
        }

        /// <summary>The live objects of the scene and the kept ones, in creation order.</summary>
        public static IEnumerable<GameObject> Objects() => AllObjects();

        /// <summary>The live scripts, those on active objects first.</summary>
        public static IEnumerable<MonoBehaviour> Scripts()
            => Live().Where(b => !b.destroyed).OrderBy(b => b.gameObject.activeInHierarchy ? 0 : 1).ToList();

        /// <summary>A wait ends on the frame whose time reaches it (summed frame steps drift a little).</summary>
        static bool Due(float at) => Time.time >= at - 1e-4f;

        static int version, cachedVersion = -1;
        static List<GameObject> cached;
        /// <summary>Objects, components or the hierarchy changed: the live lists are made anew.</summary>
        internal static void Changed() => version++;

        internal static IEnumerable<GameObject> AllObjects()
        {
            if (cachedVersion != version)
            {
                cached = objects.Where(g => !g.destroyed && !RootOf(g).asset).ToList();
                cachedVersion = version;
            }
            return cached;
        }

        /// <summary>Makes this tree an asset, as a prefab is in Unity: not in the scene (never woken,
        /// updated, found or touched), only there to be copied by Instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.asset = true;
            Changed();
            return go;
        }

        internal static void Register(GameObject go) { objects.Add(go); Changed(); }

        static GameObject RootOf(GameObject go)
        {
            Transform t = go.transform;
            while (t.parent != null) t = t.parent;
            return t.gameObject;
        }

        /// <summary>Awake for every active, not yet woken component in this tree.</summary>
        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy || RootOf(go).asset) return;
            foreach (Component c in go.components.ToList()) WakeComponent(c);
            foreach (Transform child in go.transform) Wake(child.gameObject);
        }

        internal static void WakeComponent(Component c)
        {
            if (c.awoken || c.destroyed) return;
            c.awoken = true;
            if (c is MonoBehaviour b) Message(b, "Awake");
        }

        internal static void Deactivated(GameObject go)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner.gameObject == go || IsUnder(c.owner.transform, go.transform)) c.done = true;
        }

        static bool IsUnder(Transform t, Transform root)
        {
            for (; t != null; t = t.parent) if (t == root) return true;
            return false;
        }

        static void Kill(GameObject go)
        {
            foreach (Transform child in go.transform) Kill(child.gameObject);
            go.destroyed = true;
            Changed();
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Coroutine c in coroutines) if (c.owner.gameObject == go) c.done = true;
            go.transform.parent?.Children.Remove(go.transform);
        }

        internal static void ScheduleDestroy(Object o, float t) => destroys.Add((o, Time.time + t));

        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

        static MethodInfo Find(System.Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (System.Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0);
            return methods[(type, name)] = m;
        }

        /// <summary>Calls a Unity message; a coroutine-returning Start runs as a coroutine.</summary>
        internal static void Message(MonoBehaviour b, string name)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m == null) return;
            object result;
            try { result = m.Invoke(b, null); }
            catch (TargetInvocationException e) { Report(b, name, e.InnerException); return; }
            if (result is IEnumerator routine) StartCoroutine(b, routine);
        }

        /// <summary>Sends a trigger message with its collider to each script on the object.</summary>
        internal static void Send(GameObject go, string name, Collider other)
        {
            foreach (Component c in go.components.ToList())
            {
                if (!(c is MonoBehaviour b) || b.destroyed || !go.activeInHierarchy) continue;
                MethodInfo m;
                var key = (b.GetType(), name + "(Collider)");
                if (!methods.TryGetValue(key, out m))
                {
                    for (System.Type t = b.GetType(); t != null && m == null; t = t.BaseType)
                        m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new[] { typeof(Collider) }, null);
                    methods[key] = m;
                }
                if (m == null) continue;
                try
                {
                    if (m.Invoke(b, new object[] { other }) is IEnumerator r) StartCoroutine(b, r);
                }
                catch (TargetInvocationException e) { Report(b, name, e.InnerException); }
            }
        }

        /// <summary>As in Unity, an exception in a script is logged and the frame goes on.</summary>
        static void Report(MonoBehaviour b, string where, System.Exception e)
        {
            Trace.Line($"error: {b.GetType().Name}.{where} on {b.name}: {e.GetType().Name}: {e.Message}");
            if (Strict) throw new System.InvalidOperationException($"{b.GetType().Name}.{where}", e);
        }

        /// <summary>Tests set this so a script's exception fails them instead of being logged.</summary>
        public static bool Strict;

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            if (!owner.gameObject.activeInHierarchy) { c.done = true; return c; }
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                if (c.owner.destroyed) { c.done = true; return; }
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (System.Exception e) { c.done = true; Report(c.owner, "coroutine", e); return; }
                if (!more) { c.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: c.resumeAt = Time.time + w.seconds; return;
                    case IEnumerator inner: c.stack.Push(inner); continue;
                    default: c.resumeAt = Time.time + 1e-6f; return;
                }
            }
            c.done = true;
        }

        internal static void StopCoroutine(Coroutine c) { if (c != null) c.done = true; }
        internal static void StopCoroutines(MonoBehaviour b) { foreach (Coroutine c in coroutines) if (c.owner == b) c.done = true; }
        internal static void Invoke(MonoBehaviour b, string method, float t) => invokes.Add((b, method, Time.time + t));
        static int componentsVersion = -1;
        static List<Component> components;
        internal static IEnumerable<Component> AllComponents()
        {
            if (componentsVersion != version)
            {
                components = AllObjects().SelectMany(g => g.components).ToList();
                componentsVersion = version;
            }
            return components;
        }
    }
}
