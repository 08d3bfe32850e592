// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, coroutines):
// objects live in the scene that Engine plays, and scripts get Unity's messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// There is no == overload here, so a destroyed object still differs from null, unlike Unity,
    /// where a destroyed Object compares equal to null.
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Instantiate(original, position, rotation, null);

        /// <summary>
        /// Clones the whole hierarchy of the original with its components' field values, pointing references
        /// inside the clone at the cloned parts, names it "X(Clone)" and puts it in the scene.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = source.CloneTree(map);
            foreach (Component component in map.Values.OfType<Component>()) component.Remap(map);
            clone.name = source.name + "(Clone)";
            clone.transform.SetParent(parent, false);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.AddToScene(clone);
            return (T)map[original];
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.QueueDestroy(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            // Marks the root of a child's hierarchy as kept, unlike Unity, which keeps only root
            // objects and warns when given a child.
            go.transform.root.gameObject.kept = true;
        }

        /// <summary>
        /// Returns the bare name, unlike Unity, which appends the type in parentheses.
        /// </summary>
        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool inScene;
        internal bool kept;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { go = this });
            Engine.AddToScene(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!inScene) return;
            if (was && !value) ForActiveTree(go => { foreach (var b in go.components.OfType<Behaviour>()) b.EngineDisable(); });
            else if (!was && activeInHierarchy && !Engine.building) ForActiveTree(go => { foreach (var b in go.components.OfType<Behaviour>().ToList()) Engine.Awake(b); });
        }

        internal void ForActiveTree(Action<GameObject> action)
        {
            action(this);
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.active) child.gameObject.ForActiveTree(action);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { go = this };
            components.Add(component);
            if (component is Behaviour b && inScene && activeInHierarchy && !Engine.building) Engine.Awake(b);
            return component;
        }

        /// <summary>Finds an active object by name, or by a path of names such as "A/B".</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in Engine.Objects)
            {
                if (!go.activeInHierarchy) continue;
                Transform t = go.transform;
                int i = parts.Length - 1;
                while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
                if (i < 0 && (!name.StartsWith("/") || t == null)) return go;
            }
            return null;
        }

        /// <summary>Calls the method of that name on every script of this object, as a coroutine when it returns IEnumerator.</summary>
        public void SendMessage(string methodName)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = MonoBehaviour.FindMessage(script.GetType(), methodName, 0);
                // A name that no script has is skipped silently, unlike Unity, whose default
                // options log an error when there is no receiver.
                if (method == null) continue;
                object result = method.Invoke(script, null);
                if (result is IEnumerator routine) script.StartCoroutine(routine);
            }
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var clone = new GameObject(name, detached: true) { tag = tag, layer = layer, active = active };
            map[this] = clone;
            map[transform] = clone.transform;
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localRotation = transform.localRotation;
            foreach (Component c in components.Skip(1))
            {
                Component copy = c.CloneFor(clone);
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in transform.children)
                child.gameObject.CloneTree(map).transform.SetParent(clone.transform, false);
            return clone;
        }

        GameObject(string name, bool detached)
        {
            this.name = name;
            components.Add(new Transform { go = this });
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }

        public T GetComponent<T>() => go.GetComponent<T>();

        internal virtual Component CloneFor(GameObject owner)
        {
            // MemberwiseClone copies every field, including private and unserialized ones, while
            // Unity's Instantiate copies only serialized fields.
            var copy = (Component)MemberwiseClone();
            copy.go = owner;
            return copy;
        }

        /// <summary>Points the fields of a fresh clone that refer to parts of the cloned hierarchy at their clones.</summary>
        internal void Remap(Dictionary<Object, Object> map)
        {
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(this);
                    // Only fields that hold an Object or an Object array are redirected, while
                    // Unity also redirects references held in serialized lists.
                    if (value is Object o && map.TryGetValue(o, out Object mapped)) field.SetValue(this, mapped);
                    else if (value is Object[] array && array.Any(e => e != null && map.ContainsKey(e)))
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++) if (copy[i] != null && map.TryGetValue(copy[i], out mapped)) copy[i] = mapped;
                        field.SetValue(this, copy);
                    }
                }
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so changing it sends no OnEnable or OnDisable, unlike Unity's
        /// property.
        /// </summary>
        public bool enabled = true;
        internal bool awoken, started;

        internal virtual void EngineAwake() { }
        internal virtual void EngineStart() { }
        internal virtual void EngineFixedUpdate() { }
        internal virtual void EngineUpdate() { }
        internal virtual void EngineDisable() { }

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (Behaviour)base.CloneFor(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();
        internal List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>A method of any visibility on the script's class or the classes it derives from.</summary>
        internal static MethodInfo FindMessage(Type type, string name, int arguments)
        {
            if (messages.TryGetValue((type, name, arguments), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments);
            return messages[(type, name, arguments)] = found;
        }

        internal void Send(string message, params object[] arguments)
        {
            MethodInfo method = FindMessage(GetType(), message, arguments.Length);
            if (method == null) return;
            Engine.Run(() =>
            {
                object result = method.Invoke(this, arguments);
                if (result is IEnumerator routine) StartCoroutine(routine);
            });
        }

        internal override void EngineAwake() => Send("Awake");
        internal override void EngineStart() => Send("Start");
        internal override void EngineFixedUpdate() => Send("FixedUpdate");
        internal override void EngineUpdate() => Send("Update");
        /// <summary>
        /// Only drops the coroutines and sends no OnDisable message, unlike Unity.
        /// </summary>
        internal override void EngineDisable() => coroutines.Clear();

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CloneFor(owner);
            copy.coroutines = new List<Coroutine>();
            return copy;
        }

        /// <summary>Runs the routine to its first yield; on an inactive object it does nothing.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { routine = routine };
            // On an inactive object this returns a coroutine that never runs, while Unity logs an
            // error and returns null.
            if (!go.activeInHierarchy) return coroutine;
            coroutines.Add(coroutine);
            Engine.Advance(this, coroutine);
            return coroutine;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        internal double resumeAt;
        internal int resumeFrame;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
