// Stand-in for the Unity player loop, which the host drives: scenes built by registered builders, frames of
// 1/60 s with Unity's message order, coroutines, trigger entry, and end-of-frame destroys and scene loads.
// A script's exception is printed as Unity's console would and counted, and the frame goes on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Object> doomed = new List<Object>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static double time, delta;
        internal static int frame;
        internal static bool building;
        internal static string pendingScene;

        /// <summary>How many exceptions the scripts have thrown.</summary>
        public static int Exceptions { get; private set; }
        public static event Action<string> SceneLoaded;

        internal static List<GameObject> Objects => objects;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Takes an object and its children out of the scene, as a prefab asset.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject part in Tree(go)) { part.inScene = false; objects.Remove(part); }
            return go;
        }

        public static void RegisterResource(string path, Object asset)
        {
            if (asset is GameObject go) Prefab(go);
            Resources.assets[path] = asset;
        }

        /// <summary>The objects of the scene, each root followed by its children.</summary>
        public static IEnumerable<GameObject> Hierarchy() =>
            objects.Where(o => o.transform.parent == null).ToList().SelectMany(Tree);

        static IEnumerable<GameObject> Tree(GameObject go) =>
            new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        /// <summary>Unloads every object not kept by DontDestroyOnLoad, builds the scene, then wakes it.</summary>
        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out Action build))
            {
                Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) DestroyNow(root);
            building = true;
            try { build(); }
            finally { building = false; }
            SceneLoaded?.Invoke(name);
            foreach (GameObject go in objects.ToList())
                if (go.activeInHierarchy) foreach (Behaviour b in go.components.OfType<Behaviour>().ToList()) Awake(b);
        }

        public static void Play(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Step();
        }

        /// <summary>One frame: Start where due, FixedUpdate, trigger entry, Update, coroutines, then destroys and a pending load.</summary>
        public static void Step()
        {
            frame++;
            // Every frame advances 1/60 s times the time scale, whatever the real time, whereas
            // Unity's deltaTime follows the actual frame rate.
            delta = Time.timeScale / 60.0;
            time += delta;
            List<Behaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>()).ToList();
            foreach (Behaviour b in live)
            {
                if (!Running(b) || b.started) continue;
                Awake(b);
                b.started = true;
                Run(b.EngineStart);
            }
            // FixedUpdate runs exactly once per frame here, unlike Unity, which runs it zero or
            // more times per frame on its own fixed step.
            foreach (Behaviour b in live) if (Running(b) && b.started) Run(b.EngineFixedUpdate);
            Triggers();
            foreach (Behaviour b in live) if (Running(b) && b.started) Run(b.EngineUpdate);
            foreach (MonoBehaviour m in live.OfType<MonoBehaviour>())
            {
                foreach (Coroutine co in m.coroutines.ToList())
                {
                    if (m.destroyed || !m.gameObject.activeInHierarchy) break;
                    if (m.coroutines.Contains(co) && frame >= co.resumeFrame && time + 1e-6 >= co.resumeAt) Advance(m, co);
                }
            }
            foreach (Object o in doomed.ToList()) DestroyNow(o);
            doomed.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        static bool Running(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy;

        static void Triggers()
        {
            List<Collider> colliders = Physics.Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider trigger in colliders.Where(c => c.isTrigger))
            {
                var box = trigger.Box();
                foreach (Collider other in colliders)
                {
                    if (other.gameObject == trigger.gameObject || !Physics.Overlap(box, other.Box())) continue;
                    now.Add((trigger, other));
                    if (touching.Contains((trigger, other)) || !trigger.gameObject.activeInHierarchy) continue;
                    // Only OnTriggerEnter is sent, only to the trigger's own scripts, and no
                    // Rigidbody is needed. Unity needs a Rigidbody on one of the two, also sends
                    // OnTriggerStay and OnTriggerExit, and sends to the other collider's object as
                    // well.
                    foreach (MonoBehaviour m in trigger.gameObject.components.OfType<MonoBehaviour>().ToList()) m.Send("OnTriggerEnter", other);
                }
            }
            touching = now;
        }

        /// <summary>Sends OnApplicationPause to every script, as when the app leaves (true) and returns (false).</summary>
        public static void ApplicationPause(bool paused)
        {
            foreach (MonoBehaviour m in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                m.Send("OnApplicationPause", paused);
        }

        /// <summary>Runs a call into the scripts as the engine does: an exception is printed and counted.</summary>
        public static void Run(Action call)
        {
            try { call(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Exceptions++;
                Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>Empties the engine: no objects, scenes, assets, time or exceptions.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects) { go.destroyed = true; go.active = false; }
            objects.Clear();
            scenes.Clear();
            Resources.assets.Clear();
            doomed.Clear();
            touching.Clear();
            time = delta = 0;
            frame = 0;
            pendingScene = null;
            SceneLoaded = null;
            Exceptions = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Input.touches = new Touch[0];
        }

        internal static void AddToScene(GameObject go)
        {
            foreach (GameObject part in Tree(go).Where(p => !p.inScene)) { part.inScene = true; objects.Add(part); }
            if (!building && go.activeInHierarchy) go.ForActiveTree(g => { foreach (Behaviour b in g.components.OfType<Behaviour>().ToList()) Awake(b); });
        }

        internal static void Awake(Behaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Run(b.EngineAwake);
        }

        internal static void Advance(MonoBehaviour owner, Coroutine co)
        {
            bool more = false;
            Run(() => more = co.routine.MoveNext());
            if (!more)
            {
                owner.coroutines.Remove(co);
                return;
            }
            if (co.routine.Current is WaitForSeconds wait) { co.resumeAt = time + wait.seconds; co.resumeFrame = 0; }
            else { co.resumeAt = 0; co.resumeFrame = frame + 1; }
        }

        internal static void QueueDestroy(Object obj) => doomed.Add(obj);

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (GameObject part in Tree(go))
                {
                    part.destroyed = true;
                    part.inScene = false;
                    objects.Remove(part);
                    foreach (Component c in part.components)
                    {
                        c.destroyed = true;
                        if (c is Behaviour b) b.EngineDisable();
                    }
                }
                go.transform.SetParent(null, false);
            }
            else if (obj is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                if (c is Behaviour b) b.EngineDisable();
            }
        }
    }
}
