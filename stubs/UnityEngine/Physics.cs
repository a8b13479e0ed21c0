// Stand-in for the Unity engine's 2D physics: colliders (box, circle, polygon as its bounds),
// Rigidbody2D, Physics2D.Raycast by layer, RaycastHit2D and LayerMask. A ray that starts inside
// a collider does not hit it; trigger overlaps are found each frame by the player loop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal abstract Vector2 Center();
        internal abstract Vector2 HalfSize();
        internal virtual bool Round { get { return false; } }

        internal bool Contains(Vector2 p)
        {
            Vector2 c = Center(), h = HalfSize();
            if (Round) return Vector2.Distance(p, c) < h.x;
            return Math.Abs(p.x - c.x) < h.x && Math.Abs(p.y - c.y) < h.y;
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector2 a = Center(), ha = HalfSize(), b = other.Center(), hb = other.HalfSize();
            if (Round && other.Round) return Vector2.Distance(a, b) < ha.x + hb.x;
            if (Round || other.Round)
            {
                Collider2D circle = Round ? this : other, box = Round ? other : this;
                Vector2 c = circle.Center(), bc = box.Center(), bh = box.HalfSize();
                Vector2 nearest = new Vector2(Math.Max(bc.x - bh.x, Math.Min(c.x, bc.x + bh.x)), Math.Max(bc.y - bh.y, Math.Min(c.y, bc.y + bh.y)));
                return Vector2.Distance(nearest, c) < circle.HalfSize().x;
            }
            return Math.Abs(a.x - b.x) < ha.x + hb.x && Math.Abs(a.y - b.y) < ha.y + hb.y;
        }

        /// <summary>Distance along the ray to this collider's edge, or -1.</summary>
        internal float Cast(Vector2 origin, Vector2 direction, float distance)
        {
            Vector2 c = Center(), h = HalfSize();
            Vector2 d = direction.normalized;
            float hit = -1;
            if (Round)
            {
                Vector2 m = origin - c;
                float b = m.x * d.x + m.y * d.y, q = m.x * m.x + m.y * m.y - h.x * h.x;
                float disc = b * b - q;
                if (disc >= 0) hit = -b - (float)Math.Sqrt(disc);
            }
            else
            {
                float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
                float[] o = { origin.x, origin.y }, dir = { d.x, d.y }, lo = { c.x - h.x, c.y - h.y }, hi = { c.x + h.x, c.y + h.y };
                for (int i = 0; i < 2; i++)
                {
                    if (Math.Abs(dir[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1; continue; }
                    float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
                    tmin = Math.Max(tmin, Math.Min(t1, t2));
                    tmax = Math.Min(tmax, Math.Max(t1, t2));
                }
                if (tmax >= tmin) hit = tmin;
            }
            return hit >= 0 && hit <= distance ? hit : -1;
        }

        protected Vector2 Scale { get { Vector3 s = transform.lossyScale; return new Vector2(Math.Abs(s.x), Math.Abs(s.y)); } }
        protected Vector2 Origin { get { Vector2 s = Scale; return (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y); } }
    }

    /// <summary>
    /// The box stays axis-aligned whatever the transform's rotation, unlike Unity, where a
    /// BoxCollider2D turns with its object.
    /// </summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal override Vector2 Center() { return Origin; }
        internal override Vector2 HalfSize() { Vector2 s = Scale; return new Vector2(size.x * s.x / 2, size.y * s.y / 2); }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override bool Round { get { return true; } }
        internal override Vector2 Center() { return Origin; }
        internal override Vector2 HalfSize() { Vector2 s = Scale; float r = radius * Math.Max(s.x, s.y); return new Vector2(r, r); }
    }

    /// <summary>
    /// The shape stands for the axis-aligned box around its points: Center and HalfSize come from
    /// the min and max of points, so hits and overlaps use that box. Unity instead collides with
    /// the polygon's own outline.
    /// </summary>
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };

        private Vector2 Min { get { return new Vector2(points.Min(p => p.x), points.Min(p => p.y)); } }
        private Vector2 Max { get { return new Vector2(points.Max(p => p.x), points.Max(p => p.y)); } }

        internal override Vector2 Center()
        {
            Vector2 s = Scale, mid = (Min + Max) / 2;
            return Origin + new Vector2(mid.x * s.x, mid.y * s.y);
        }

        internal override Vector2 HalfSize() { Vector2 s = Scale, half = (Max - Min) / 2; return new Vector2(half.x * s.x, half.y * s.y); }
    }

    /// <summary>A body that moves by its velocity each frame; a dynamic one also falls by gravity
    /// and slows by its drag.</summary>
    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public float gravityScale = 1;
        public float drag;
        public Vector2 velocity;

        internal void Step(float dt)
        {
            if (!isKinematic)
            {
                // Gravity is a fixed 9.81 straight down, scaled by gravityScale, whereas Unity
                // takes it from Physics2D.gravity.
                velocity.y -= 9.81f * gravityScale * dt;
                velocity = velocity * (1f / (1f + drag * dt));
            }
            transform.position += (Vector3)(velocity * dt);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public float distance { get; internal set; }

        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        /// <summary>The project's physics setting: whether rays hit trigger colliders.</summary>
        public static bool queriesHitTriggers = true;

        internal static List<Collider2D> Active()
        {
            return Engine.Active<Collider2D>().Where(c => c.enabled).ToList();
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return Raycast(origin, direction, float.PositiveInfinity, DefaultRaycastLayers); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return Raycast(origin, direction, distance, DefaultRaycastLayers); }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D best = new RaycastHit2D();
            float nearest = float.PositiveInfinity;
            foreach (Collider2D c in Active())
            {
                // A collider that contains the origin is skipped, so a ray that starts inside one
                // passes through it. Unity by default (Physics2D.queriesStartInColliders) reports
                // that collider as hit at distance zero.
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || c.Contains(origin) || (c.isTrigger && !queriesHitTriggers)) continue;
                float t = c.Cast(origin, direction, distance);
                if (t >= 0 && t < nearest)
                {
                    nearest = t;
                    best = new RaycastHit2D { collider = c, distance = t, point = origin + direction.normalized * t };
                }
            }
            return best;
        }
    }

    public struct LayerMask
    {
        private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "MapCollision" };

        public static int NameToLayer(string name) { return Array.IndexOf(names, name); }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames) if (NameToLayer(n) >= 0) mask |= 1 << NameToLayer(n);
            return mask;
        }
    }
}
