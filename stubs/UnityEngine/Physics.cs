// Stand-in for Unity's physics: raycasts against the world-axis boxes of colliders, trigger entry, and
// bodies and renderers that only hold their values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        /// <summary>The world-axis box around the collider, as its minimum and maximum corners.</summary>
        internal virtual (Vector3 min, Vector3 max) Box() => BoxOf(Vector3.zero, new Vector3(1, 1, 1));

        /// <summary>
        /// Raycasts test the world-axis box around the rotated shape, so a rotated box or a capsule
        /// is hit at those bounds and not at its surface, as it would be in Unity.
        /// </summary>
        protected (Vector3, Vector3) BoxOf(Vector3 center, Vector3 size)
        {
            Quaternion r = transform.rotation;
            Vector3 c = transform.TransformPoint(center);
            Vector3 a = r * new Vector3(size.x / 2, 0, 0), b = r * new Vector3(0, size.y / 2, 0), d = r * new Vector3(0, 0, size.z / 2);
            var e = new Vector3(Math.Abs(a.x) + Math.Abs(b.x) + Math.Abs(d.x), Math.Abs(a.y) + Math.Abs(b.y) + Math.Abs(d.y), Math.Abs(a.z) + Math.Abs(b.z) + Math.Abs(d.z));
            return (c - e, c + e);
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal override (Vector3, Vector3) Box() => BoxOf(center, size);
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2;

        internal override (Vector3, Vector3) Box() => BoxOf(center, new Vector3(2 * radius, Math.Max(height, 2 * radius), 2 * radius));
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) =>
            Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers);

        /// <summary>The nearest enabled collider on an active object in the mask; one that holds the origin is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            float best = float.MaxValue;
            foreach (Collider collider in Colliders())
            {
                if ((layerMask & (1 << collider.gameObject.layer)) == 0) continue;
                var (min, max) = collider.Box();
                if (Inside(origin, min, max)) continue;
                float? t = Enter(origin, dir, min, max, maxDistance);
                if (t.HasValue && t.Value < best)
                {
                    best = t.Value;
                    hitInfo = new RaycastHit { collider = collider, point = origin + dir * t.Value, distance = t.Value };
                }
            }
            return best != float.MaxValue;
        }

        internal static IEnumerable<Collider> Colliders()
        {
            foreach (GameObject go in Engine.Objects)
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (c is Collider collider && collider.enabled) yield return collider;
            }
        }

        static bool Inside(Vector3 p, Vector3 min, Vector3 max) =>
            p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;

        internal static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b) =>
            a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;

        static float? Enter(Vector3 o, Vector3 d, Vector3 min, Vector3 max, float maxDistance)
        {
            float near = 0, far = maxDistance;
            float[] origin = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dir[i]) < 1e-7f)
                {
                    if (origin[i] < lo[i] || origin[i] > hi[i]) return null;
                    continue;
                }
                float t1 = (lo[i] - origin[i]) / dir[i], t2 = (hi[i] - origin[i]) / dir[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return null;
            }
            return near;
        }
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 force, torque;

        /// <summary>
        /// Only adds to the stored total and ignores the mode, so nothing moves, unlike Unity,
        /// which applies the force in its simulation.
        /// </summary>
        public void AddForce(Vector3 value, ForceMode mode) => force += value;
        public void AddTorque(Vector3 value, ForceMode mode) => torque += value;
    }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (Renderer)base.CloneFor(owner);
            copy.material = new Material();
            return copy;
        }
    }
}
