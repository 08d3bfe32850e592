// Stand-in for Unity's animation, audio, assets, input, time and platform classes: they hold their values,
// and the animator sends the animation events that the host gives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        List<(string trigger, float seconds, string method)> events = new List<(string, float, string)>();
        List<(double time, string method)> pending = new List<(double, string)>();

        /// <summary>Sends method that many scaled seconds after the trigger is set, or after the object starts for "entry".</summary>
        public void AddEvent(string triggerOrEntry, float seconds, string method) => events.Add((triggerOrEntry, seconds, method));

        public void SetTrigger(string name)
        {
            bools[name] = true;
            if (gameObject.activeInHierarchy) Schedule(name);
        }

        public void SetBool(string name, bool value) => bools[name] = value;
        public void SetInteger(string name, int value) => ints[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;

        void Schedule(string trigger)
        {
            foreach (var e in events.Where(e => e.trigger == trigger)) pending.Add((Engine.time + e.seconds, e.method));
        }

        internal override void EngineStart() => Schedule("entry");

        internal override void EngineUpdate()
        {
            foreach (var due in pending.Where(p => p.time <= Engine.time + 1e-6).ToList())
            {
                pending.Remove(due);
                Engine.Run(() => gameObject.SendMessage(due.method));
            }
        }

        /// <summary>Leaving the active hierarchy drops the events due and replays the entry when it comes back.</summary>
        internal override void EngineDisable()
        {
            pending.Clear();
            started = false;
        }

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (Animator)base.CloneFor(owner);
            copy.events = new List<(string, float, string)>(events);
            copy.pending = new List<(double, string)>();
            return copy;
        }
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;

        /// <summary>
        /// Plays nothing and ignores the clip, unlike Unity, which plays it once through this
        /// source.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    /// <summary>What the host registered at a path, else a blank placeholder, cached per path and not in the scene.</summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path) => Load<Object>(path);

        /// <summary>
        /// A path with nothing registered gives a blank placeholder here, unlike Unity, which
        /// returns null for a missing asset, so a null check after Load does not catch a wrong
        /// path.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (assets.TryGetValue(path, out Object asset) && asset is T found) return found;
            string key = path + "|" + typeof(T).Name;
            if (!assets.TryGetValue(key, out asset))
            {
                asset = typeof(T) == typeof(Object) || typeof(T) == typeof(GameObject)
                    ? Engine.Prefab(new GameObject(path.Split('/').Last()))
                    : Activator.CreateInstance<T>();
                assets[key] = asset;
            }
            return (T)asset;
        }
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Fed by the host for the frames it plays.</summary>
    public static class Input
    {
        public static Touch[] touches { get; set; } = new Touch[0];
        /// <summary>
        /// The mouse always reads as at the origin with no button held, unlike Unity, which reports
        /// the real pointer.
        /// </summary>
        public static Vector3 mousePosition => Vector3.zero;
        public static bool GetMouseButton(int button) => false;
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float deltaTime => (float)Engine.delta;
        public static float time => (float)Engine.time;
    }

    public static class Application
    {
        static string dataPath;

        /// <summary>A folder under the user's home, created when missing; tests point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get
            {
                dataPath ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "RunnerGame");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            // Settable here, unlike Unity, where this path is read-only.
            set => dataPath = value;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
