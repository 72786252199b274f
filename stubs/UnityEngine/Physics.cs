// Stand-in for Unity's physics, plainly: a Rigidbody moves by its velocity unless kinematic, and
// gravity pulls one that uses it down onto the ground, the plane y = 0 (no other collision
// response); sphere and box colliders (boxes axis-aligned) on active objects send OnTriggerEnter /
// OnTriggerExit to the scripts of both objects when an overlap begins or ends, one of them is a
// trigger and one has a Rigidbody; a moving body's step is swept, so a fast shell cannot pass
// through a tank between frames; Physics.Raycast tests the colliders by layer mask and, as in
// Unity, does not hit a collider that its origin is inside.
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;
        internal Vector3 lastPosition;
        internal bool moved;
    }

    public abstract class Collider : Component
    {
        bool on = true;
        public bool enabled { get => on; set => on = value; }
        public bool isTrigger;
        public Vector3 center;
        public Rigidbody attachedRigidbody => gameObject.GetComponentInParent<Rigidbody>();

        /// <summary>Distance from the point to the collider's surface (0 inside).</summary>
        internal abstract float Distance(Vector3 point);
        /// <summary>Where the segment first comes within the margin of the collider, as 0..1, or -1.</summary>
        internal abstract float Sweep(Vector3 from, Vector3 to, float margin);
        internal abstract float Reach { get; }
        internal Vector3 WorldCenter => transform.position + transform.rotation * center;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        /// <summary>
        /// Sphere radius and box size ignore the transform's scale in this stub, unlike Unity,
        /// which scales both.
        /// </summary>
        internal override float Distance(Vector3 p) => System.Math.Max(0f, (p - WorldCenter).magnitude - radius);
        internal override float Reach => radius;
        internal override float Sweep(Vector3 from, Vector3 to, float margin)
        {
            Vector3 d = to - from, m = from - WorldCenter;
            float r = radius + margin, a = Vector3.Dot(d, d), b = Vector3.Dot(m, d), c = Vector3.Dot(m, m) - r * r;
            if (c <= 0f) return 0f;
            if (a <= 0f || b > 0f) return -1f;
            float disc = b * b - a * c;
            if (disc < 0f) return -1f;
            float t = (-b - (float)System.Math.Sqrt(disc)) / a;
            return t <= 1f ? t : -1f;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override float Distance(Vector3 p)
        {
            Vector3 d = p - WorldCenter;
            float dx = System.Math.Max(0f, System.Math.Abs(d.x) - size.x / 2f);
            float dy = System.Math.Max(0f, System.Math.Abs(d.y) - size.y / 2f);
            float dz = System.Math.Max(0f, System.Math.Abs(d.z) - size.z / 2f);
            return (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
        internal override float Reach => 0f;
        internal override float Sweep(Vector3 from, Vector3 to, float margin)
        {
            Vector3 lo = WorldCenter - size / 2f, hi = WorldCenter + size / 2f, d = to - from;
            float enter = 0f, exit = 1f;
            float[] f = { from.x, from.y, from.z }, dd = { d.x, d.y, d.z }, l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
            for (int i = 0; i < 3; i++)
            {
                float min = l[i] - margin, max = h[i] + margin;
                if (System.Math.Abs(dd[i]) < 1e-9f) { if (f[i] < min || f[i] > max) return -1f; continue; }
                float t1 = (min - f[i]) / dd[i], t2 = (max - f[i]) / dd[i];
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                enter = System.Math.Max(enter, t1);
                exit = System.Math.Min(exit, t2);
                if (enter > exit) return -1f;
            }
            return enter;
        }
    }

    public struct RaycastHit
    {
        /// <summary>
        /// Only the collider is filled in here; Unity's RaycastHit also gives the point, normal and
        /// distance of the hit.
        /// </summary>
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() => touching.Clear();

        static IEnumerable<Collider> Live() => Engine.AllComponents().OfType<Collider>()
            .Where(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy);

        /// <summary>Moves bodies by their velocity, then sends trigger enter / exit.</summary>
        internal static void Step(float dt)
        {
            foreach (var agent in Engine.AllComponents().OfType<AI.NavMeshAgent>()) agent.Move(dt);
            var bodies = Engine.AllComponents().OfType<Rigidbody>().Where(b => b.gameObject.activeInHierarchy).ToList();
            foreach (Rigidbody b in bodies)
            {
                b.lastPosition = b.transform.position;
                b.moved = false;
                bool falls = !b.isKinematic && b.useGravity && dt > 0f;
                if (falls && b.lastPosition.y > 0f) b.velocity += new Vector3(0f, -9.81f, 0f) * dt;
                if (!b.isKinematic && b.velocity.sqrMagnitude > 0f && dt > 0f)
                {
                    b.transform.position = b.lastPosition + b.velocity * dt;
                    b.moved = true;
                    if (falls && b.lastPosition.y >= 0f && b.transform.position.y < 0f)
                    {
                        // It lands on the ground and stops falling.
                        Vector3 p = b.transform.position, v = b.velocity;
                        b.transform.position = new Vector3(p.x, 0f, p.z);
                        b.velocity = new Vector3(v.x, 0f, v.z);
                    }
                }
            }
            List<Collider> all = Live().ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], c = all[j];
                    if (!a.isTrigger && !c.isTrigger) continue;
                    Rigidbody ra = a.attachedRigidbody, rc = c.attachedRigidbody;
                    if (ra == null && rc == null) continue;
                    if (ra != null && ra == rc) continue;
                    if (Overlap(a, ra, c, rc)) now.Add(Key(a, c));
                }
            foreach (var pair in now.Where(p => !touching.Contains(p)).ToList()) Notify(pair, "OnTriggerEnter");
            // A pair whose collider is disabled or whose object is deactivated leaves the live
            // list while neither side is destroyed, so it gets OnTriggerExit here, unlike Unity,
            // which sends no exit then; a destroyed collider gets none, as in Unity.
            foreach (var pair in touching.Where(p => !now.Contains(p) && Alive(p)).ToList()) Notify(pair, "OnTriggerExit");
            touching.Clear();
            foreach (var p in now) touching.Add(p);
        }

        static bool Alive((Collider a, Collider b) p) => p.a && p.b;

        static (Collider, Collider) Key(Collider a, Collider b)
            => a.GetHashCode() <= b.GetHashCode() ? (a, b) : (b, a);

        static bool Overlap(Collider a, Rigidbody ra, Collider c, Rigidbody rc)
        {
            // Sweep the moving one's centre over this step against the other, grown by its reach.
            if (ra != null && ra.moved) return Swept(a, ra, c);
            if (rc != null && rc.moved) return Swept(c, rc, a);
            return c.Distance(a.WorldCenter) <= a.Reach || a.Distance(c.WorldCenter) <= c.Reach;
        }

        static bool Swept(Collider mover, Rigidbody body, Collider other)
        {
            Vector3 offset = mover.WorldCenter - body.transform.position;
            Vector3 from = body.lastPosition + offset, to = mover.WorldCenter;
            return other.Sweep(from, to, mover.Reach) >= 0f || mover.Distance(other.WorldCenter) <= other.Reach;
        }

        static void Notify((Collider a, Collider b) p, string message)
        {
            Deliver(p.a, p.b, message);
            if (p.a && p.b) Deliver(p.b, p.a, message);
        }

        static void Deliver(Collider self, Collider other, string message)
        {
            Engine.Send(self.gameObject, message, other);
            Rigidbody body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject) Engine.Send(body.gameObject, message, other);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = default;
            Vector3 dir = direction.normalized;
            // An infinite distance is cut to 1000 units here, so colliders beyond that are missed,
            // unlike Unity, where Mathf.Infinity has no limit.
            float reach = float.IsInfinity(maxDistance) ? 1000f : maxDistance;
            float best = float.MaxValue;
            foreach (Collider c in Live())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || c.Distance(origin) <= 0f) continue;
                float t = c.Sweep(origin, origin + dir * reach, 0f);
                if (t < 0f || t * reach >= best) continue;
                best = t * reach;
                hit = new RaycastHit { collider = c };
            }
            return hit.collider != null;
        }
    }
}
