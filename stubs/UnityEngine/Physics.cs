// Stand-in of the Unity engine: 2D colliders and Physics2D hit tests by the colliders' shapes in world space.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public bool usedByEffector { get; set; }
        public virtual Bounds bounds { get { return new Bounds(transform.TransformPoint(offset), Vector3.zero); } }
        public virtual bool OverlapPoint(Vector2 point) { Bounds b = bounds; return point.x >= b.min.x && point.x <= b.max.x && point.y >= b.min.y && point.y <= b.max.y; }
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public float edgeRadius { get; set; }
        public bool autoTiling { get; set; }
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                // Rotation is ignored here: the box keeps its unrotated size on the world axes,
                // and the inherited OverlapPoint tests that axis-aligned box. Unity fits the
                // bounds around the rotated box and tests the rotated shape. edgeRadius has no
                // effect in this stub.
                return new Bounds(transform.TransformPoint(offset), new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
            }
        }
    }
    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
        public override Bounds bounds { get { float r = WorldRadius * 2; return new Bounds(transform.TransformPoint(offset), new Vector3(r, r, 0)); } }
        public override bool OverlapPoint(Vector2 point) { return ((Vector2)transform.TransformPoint(offset) - point).magnitude <= WorldRadius; }
    }
    public class PolygonCollider2D : Collider2D
    {
        readonly List<Vector2[]> paths = new List<Vector2[]> { new[] { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) } };
        public Vector2[] points { get { return paths[0]; } set { paths[0] = value; } }
        public int pathCount { get { return paths.Count; } set { while (paths.Count < value) paths.Add(new Vector2[0]); if (value >= 1 && paths.Count > value) paths.RemoveRange(value, paths.Count - value); } }
        public Vector2[] GetPath(int index) { return paths[index]; }
        public void SetPath(int index, Vector2[] points) { pathCount = Math.Max(pathCount, index + 1); paths[index] = points; }
        public int GetTotalPointCount() { int n = 0; foreach (var p in paths) n += p.Length; return n; }
        Vector2 World(Vector2 p) { return transform.TransformPoint(p + offset); }
        public override Bounds bounds
        {
            get
            {
                Bounds b = new Bounds(transform.TransformPoint(offset), Vector3.zero);
                bool first = true;
                foreach (var path in paths) foreach (Vector2 p in path) { Vector3 w = World(p); if (first) { b = new Bounds(w, Vector3.zero); first = false; } else b.Encapsulate(w); }
                return b;
            }
        }
        public override bool OverlapPoint(Vector2 point)
        {
            bool inside = false;
            foreach (var path in paths)
                for (int i = 0, j = path.Length - 1; i < path.Length; j = i++)
                {
                    Vector2 a = World(path[i]), b = World(path[j]);
                    if ((a.y > point.y) != (b.y > point.y) && point.x < (b.x - a.x) * (point.y - a.y) / (b.y - a.y) + a.x) inside = !inside;
                }
            return inside;
        }
    }


    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
        public float distance { get; internal set; }
        public float fraction { get; internal set; }
        public Vector2 centroid { get { return point; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public static bool queriesHitTriggers { get; set; } = true;
        public static Vector2 gravity { get; set; } = new Vector2(0, -9.81f);

        static IEnumerable<Collider2D> Colliders(int layerMask)
        {
            foreach (Object o in StandIn.Player.FindObjects(typeof(Collider2D)))
            {
                Collider2D c = (Collider2D)o;
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && (queriesHitTriggers || !c.isTrigger)) yield return c;
            }
        }
        // Hits along a ray from origin (a zero direction tests the origin point only), nearest first.
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
        {
            List<RaycastHit2D> hits = new List<RaycastHit2D>();
            Vector2 dir = direction.normalized;
            foreach (Collider2D c in Colliders(layerMask))
            {
                float z = c.transform.position.z;
                if (z < minDepth || z > maxDepth) continue;
                if (c.OverlapPoint(origin)) { hits.Add(new RaycastHit2D { collider = c, point = origin, distance = 0 }); continue; }
                if (dir == Vector2.zero) continue;
                Bounds b = c.bounds;
                // This ray is sampled rather than intersected. It steps by a quarter of the
                // collider's smaller side, but never less than 0.01, so a box of size 2 by 1 is
                // probed every 0.25. The reported point, distance and fraction can therefore
                // overshoot the true edge by up to one step, and a part thinner than a step can be
                // passed over. Unity computes the exact intersection.
                float step = Math.Max(0.01f, Math.Min(b.size.x, b.size.y) / 4);
                float limit = float.IsInfinity(distance) ? (((Vector2)b.center - origin).magnitude + b.extents.magnitude) : distance;
                for (float d = step; d <= limit; d += step)
                {
                    Vector2 p = origin + dir * d;
                    // The normal field is never set on any hit in this stub, so it stays zero;
                    // Unity gives the surface normal at the hit point.
                    if (c.OverlapPoint(p)) { hits.Add(new RaycastHit2D { collider = c, point = p, distance = d, fraction = float.IsInfinity(distance) ? 0 : d / distance }); break; }
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
        {
            RaycastHit2D[] all = RaycastAll(origin, direction, distance, layerMask, minDepth, maxDepth);
            return all.Length > 0 ? all[0] : new RaycastHit2D();
        }
        public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers)
        {
            foreach (Collider2D c in Colliders(layerMask)) if (c.OverlapPoint(point)) return c;
            return null;
        }
        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = DefaultRaycastLayers)
        {
            List<Collider2D> l = new List<Collider2D>();
            foreach (Collider2D c in Colliders(layerMask)) if (c.OverlapPoint(point)) l.Add(c);
            return l.ToArray();
        }
    }
}
