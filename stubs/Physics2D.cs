// Stand-in for Unity's 2D physics queries: box and circle colliders, axis-aligned, and RaycastAll. See README.md.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset;
        bool live => enabled && gameObject.activeInHierarchy;
        /// <summary>
        /// The transform's rotation is ignored here, so every shape stays axis-aligned; Unity
        /// rotates colliders with their transform.
        /// </summary>
        internal Vector2 worldCenter => (Vector2)transform.position + (Vector2)Vector3.Scale(offset, transform.lossyScale);

        // A disabled or inactive collider has empty bounds, as in Unity.
        public Bounds bounds => live ? new Bounds(worldCenter, WorldSize()) : new Bounds(Vector3.zero, Vector3.zero);
        public bool OverlapPoint(Vector2 point) => live && Contains(point);

        internal abstract Vector3 WorldSize();
        internal abstract bool Contains(Vector2 point);

        // Distance along the ray to where it enters the shape; a ray that starts inside hits at 0.
        internal abstract float? Raycast(Vector2 origin, Vector2 direction, float distance);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector3 WorldSize() => Vector3.Scale(size, transform.lossyScale);

        internal override bool Contains(Vector2 p)
        {
            Bounds b = bounds;
            return p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y;
        }

        internal override float? Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            Bounds b = bounds;
            float enter = 0, exit = distance;
            float[] o = { origin.x, origin.y }, d = { direction.x, direction.y };
            float[] min = { b.min.x, b.min.y }, max = { b.max.x, b.max.y };
            for (int axis = 0; axis < 2; axis++)
            {
                if (Mathf.Abs(d[axis]) < 1e-6f)
                {
                    if (o[axis] < min[axis] || o[axis] > max[axis]) return null;
                    continue;
                }
                float t1 = (min[axis] - o[axis]) / d[axis], t2 = (max[axis] - o[axis]) / d[axis];
                enter = Mathf.Max(enter, Mathf.Min(t1, t2));
                exit = Mathf.Min(exit, Mathf.Max(t1, t2));
            }
            return enter <= exit ? enter : null;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        float worldRadius => radius * Mathf.Max(Mathf.Abs(transform.lossyScale.x), Mathf.Abs(transform.lossyScale.y));

        internal override Vector3 WorldSize() => new Vector3(2 * worldRadius, 2 * worldRadius, 0);
        internal override bool Contains(Vector2 p) => (p - worldCenter).magnitude <= worldRadius;

        internal override float? Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            Vector2 m = origin - worldCenter;
            float b = Vector2.Dot(m, direction), c = Vector2.Dot(m, m) - worldRadius * worldRadius;
            if (c <= 0) return 0;
            float discriminant = b * b - c;
            if (discriminant < 0) return null;
            float t = -b - Mathf.Sqrt(discriminant);
            return t >= 0 && t <= distance ? t : null;
        }
    }

    /// <summary>
    /// Only the collider and distance are kept; Unity's hit also carries the point, normal and
    /// fraction.
    /// </summary>
    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        // Every enabled collider on the mask's layers that the segment meets, nearest first;
        // at the same distance, the one later in the scene (drawn on top) comes first.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            // The direction goes to each collider as given, so the distances assume a unit vector;
            // Unity normalizes the direction itself.
            var hits = new List<(RaycastHit2D hit, int order)>();
            var objects = Engine.objects.ToList();
            for (int i = 0; i < objects.Count; i++)
            {
                if (!objects[i].activeInHierarchy || (layerMask & 1 << objects[i].layer) == 0) continue;
                foreach (var collider in objects[i].components.OfType<Collider2D>().Where(c => c.enabled))
                    if (collider.Raycast(origin, direction, distance) is float d)
                        hits.Add((new RaycastHit2D { collider = collider, distance = d }, i));
            }
            return hits.OrderBy(h => h.hit.distance).ThenByDescending(h => h.order).Select(h => h.hit).ToArray();
        }
    }
}
