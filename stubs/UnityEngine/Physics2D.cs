// Stand-in for the Unity engine's 2D physics: bodies integrate velocity and gravity; overlapping colliders give trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force = 0, Impulse = 1 }
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1, Static = 2 }

    public static class Physics2D
    {
        public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);
        static readonly bool[,] ignored = new bool[32, 32];
        static Dictionary<long, (Collider2D a, Collider2D b)> contacts = new Dictionary<long, (Collider2D, Collider2D)>();

        public static void IgnoreLayerCollision(int layer1, int layer2) => IgnoreLayerCollision(layer1, layer2, true);
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore) => ignored[layer1, layer2] = ignored[layer2, layer1] = ignore;
        public static bool GetIgnoreLayerCollision(int layer1, int layer2) => ignored[layer1, layer2];

        internal static void Reset()
        {
            gravity = new Vector2(0f, -9.81f);
            Array.Clear(ignored, 0, ignored.Length);
            contacts.Clear();
        }

        internal static void Step(float dt)
        {
            foreach (Rigidbody2D rb in Engine.components.OfType<Rigidbody2D>().Where(r => r.live).ToList()) rb.Integrate(dt);
            List<Collider2D> cols = Engine.components.OfType<Collider2D>().Where(c => c.live).ToList();
            foreach (SurfaceEffector2D e in Engine.components.OfType<SurfaceEffector2D>().Where(e => !e.destroyed && e.en && e.go.activeInHierarchy && e.go.inScene))
                foreach (Collider2D surface in cols.Where(c => c.go == e.go))
                    foreach (Collider2D c in cols)
                    {
                        Rigidbody2D rb = c.attachedRigidbody;
                        // The surface's usedByEffector flag and rotation are not read here: any
                        // dynamic body overlapping it has its x velocity set straight to speed.
                        // Unity's SurfaceEffector2D only acts through a collider with
                        // usedByEffector set, and pushes along the surface with a force limited by
                        // forceScale.
                        if (rb != null && rb.go != e.go && rb.bodyType == RigidbodyType2D.Dynamic && Collider2D.Overlap(surface, c))
                            rb.velocity = new Vector2(e.speed, rb.velocity.y);
                    }
            var now = new Dictionary<long, (Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider2D a = cols[i], b = cols[j];
                    Rigidbody2D ra = a.body, rb = b.body;
                    // Every overlapping pair gets the trigger messages below, whatever isTrigger
                    // says, and bodies are never pushed apart. Unity resolves solid colliders and
                    // sends OnCollisionEnter2D/Stay2D/Exit2D for them instead.
                    if ((ra == null && rb == null) || ra == rb || ignored[a.go.layer & 31, b.go.layer & 31] || !Collider2D.Overlap(a, b)) continue;
                    now[((long)a.GetInstanceID() << 32) | (uint)b.GetInstanceID()] = (a, b);
                }
            var before = contacts;
            contacts = now;
            foreach (var pair in now)
                Tell(pair.Value.Item1, pair.Value.Item2, before.ContainsKey(pair.Key) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach (var pair in before)
                if (!now.ContainsKey(pair.Key)) Tell(pair.Value.a, pair.Value.b, "OnTriggerExit2D");
        }

        // Both sides hear of the contact: the collider's object and, if elsewhere, its rigidbody's object.
        static void Tell(Collider2D a, Collider2D b, string message)
        {
            Tell1(a, b, message);
            Tell1(b, a, message);
        }

        static void Tell1(Collider2D self, Collider2D other, string message)
        {
            if (self.destroyed || other.destroyed || !self.go.activeInHierarchy) return;
            Engine.SendToObject(self.go, message, other, true);
            Rigidbody2D rb = self.attachedRigidbody;
            if (rb != null && rb.go != self.go && rb.go.activeInHierarchy) Engine.SendToObject(rb.go, message, other, true);
        }
    }

    public sealed class Rigidbody2D : Component
    {
        [field: NonSerialized] public Vector2 velocity { get; set; }
        [field: NonSerialized] public float angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public float gravityScale { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool simulated { get; set; } = true;
        public bool freezeRotation { get; set; }
        public RigidbodyType2D bodyType { get; set; }
        public bool isKinematic
        {
            get => bodyType == RigidbodyType2D.Kinematic;
            set
            {
                bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic;
                if (value) { velocity = Vector2.zero; angularVelocity = 0f; }
            }
        }
        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }
        public float rotation
        {
            get => transform.eulerAngles.z;
            set => transform.rotation = Quaternion.Euler(0f, 0f, value);
        }
        public float inertia
        {
            get
            {
                // Inertia comes from the first live collider only, or is the mass itself when that
                // is neither box nor circle. Unity sums the contributions of every collider
                // attached to the body.
                Collider2D c = go.comps.OfType<Collider2D>().FirstOrDefault(x => !x.destroyed);
                Vector3 s = transform.lossyScale;
                if (c is CircleCollider2D cc) { float r = cc.radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); return 0.5f * mass * r * r; }
                if (c is BoxCollider2D bc) { float w = bc.size.x * s.x, h = bc.size.y * s.y; return mass * (w * w + h * h) / 12f; }
                return mass;
            }
        }
        internal bool live => !destroyed && simulated && go.activeInHierarchy && go.inScene;

        public void AddForce(Vector2 force) => AddForce(force, ForceMode2D.Force);
        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            // The velocity changes at once. Unity gathers forces and applies them in the next
            // physics step, so there the velocity reads unchanged until then.
            if (bodyType == RigidbodyType2D.Dynamic) velocity += force / mass * (mode == ForceMode2D.Impulse ? 1f : Time.fixedDeltaTime);
        }
        public void AddTorque(float torque) => AddTorque(torque, ForceMode2D.Force);
        public void AddTorque(float torque, ForceMode2D mode)
        {
            float i = inertia;
            if (bodyType == RigidbodyType2D.Dynamic && i > 0f)
                angularVelocity += torque / i * Mathf.Rad2Deg * (mode == ForceMode2D.Impulse ? 1f : Time.fixedDeltaTime);
        }
        /// <summary>
        /// Moves the transform at once. Unity's MovePosition takes effect during the next physics
        /// update.
        /// </summary>
        public void MovePosition(Vector2 p) => position = p;

        internal void Integrate(float dt)
        {
            if (bodyType == RigidbodyType2D.Static) return;
            if (bodyType == RigidbodyType2D.Dynamic)
            {
                velocity = (velocity + gravity * gravityScale * dt) / (1f + drag * dt);
                angularVelocity /= 1f + angularDrag * dt;
            }
            Vector2 v = velocity;
            transform.position += new Vector3(v.x * dt, v.y * dt, 0f);
            if (!freezeRotation && angularVelocity != 0f) transform.rotation = Quaternion.Euler(0f, 0f, angularVelocity * dt) * transform.rotation;
        }
        static Vector2 gravity => Physics2D.gravity;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }
        public bool usedByEffector { get; set; }

        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentT)
                    foreach (Component c in t.go.comps)
                        if (c is Rigidbody2D rb && !rb.destroyed) return rb;
                return null;
            }
        }
        internal Rigidbody2D body { get { Rigidbody2D rb = attachedRigidbody; return rb != null && rb.simulated && rb.bodyType != RigidbodyType2D.Static ? rb : null; } }
        internal bool live => !destroyed && en && go.activeInHierarchy && go.inScene;

        // World shape: centre, rotation (radians), half size of a box or radius of a circle.
        internal Vector2 centre => transform.TransformPoint(offset);
        internal float angle => transform.eulerAngles.z * Mathf.Deg2Rad;
        internal abstract Vector2 half { get; }
        internal virtual float worldRadius => -1f;

        public Bounds bounds
        {
            get
            {
                if (worldRadius >= 0f) return new Bounds(centre, new Vector3(2f * worldRadius, 2f * worldRadius, 0f));
                float c = Mathf.Abs(Mathf.Cos(angle)), s = Mathf.Abs(Mathf.Sin(angle));
                Vector2 h = half;
                return new Bounds(centre, new Vector3(2f * (h.x * c + h.y * s), 2f * (h.x * s + h.y * c), 0f));
            }
        }

        public bool OverlapPoint(Vector2 point)
        {
            if (!live) return false;
            Vector2 d = point - centre;
            if (worldRadius >= 0f) return d.sqrMagnitude <= worldRadius * worldRadius;
            Vector2 l = Rotate(d, -angle), h = half;
            return Mathf.Abs(l.x) <= h.x && Mathf.Abs(l.y) <= h.y;
        }

        /// <summary>
        /// Tests the shapes as they stand now. Unity answers from the contacts found in the last
        /// physics step.
        /// </summary>
        public bool IsTouching(Collider2D collider) => live && collider != null && collider.live && Overlap(this, collider);

        static Vector2 Rotate(Vector2 v, float a)
        {
            float c = Mathf.Cos(a), s = Mathf.Sin(a);
            return new Vector2(v.x * c - v.y * s, v.x * s + v.y * c);
        }

        internal static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a.worldRadius >= 0f && b.worldRadius >= 0f)
            {
                float r = a.worldRadius + b.worldRadius;
                return (a.centre - b.centre).sqrMagnitude <= r * r;
            }
            if (a.worldRadius >= 0f) return Overlap(b, a);
            if (b.worldRadius >= 0f)
            {
                Vector2 l = Rotate(b.centre - a.centre, -a.angle), h = a.half;
                Vector2 nearest = new Vector2(Mathf.Clamp(l.x, -h.x, h.x), Mathf.Clamp(l.y, -h.y, h.y));
                return (l - nearest).sqrMagnitude <= b.worldRadius * b.worldRadius;
            }
            // Two boxes: separating axis test on the four edge directions.
            Vector2 d = b.centre - a.centre, ha = a.half, hb = b.half;
            Vector2[] axes = { Rotate(Vector2.right, a.angle), Rotate(Vector2.up, a.angle), Rotate(Vector2.right, b.angle), Rotate(Vector2.up, b.angle) };
            foreach (Vector2 n in axes)
            {
                float ra = ha.x * Mathf.Abs(Vector2.Dot(axes[0], n)) + ha.y * Mathf.Abs(Vector2.Dot(axes[1], n));
                float rb = hb.x * Mathf.Abs(Vector2.Dot(axes[2], n)) + hb.y * Mathf.Abs(Vector2.Dot(axes[3], n));
                if (Mathf.Abs(Vector2.Dot(d, n)) > ra + rb) return false;
            }
            return true;
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override Vector2 half
        {
            get { Vector3 s = transform.lossyScale; return new Vector2(Mathf.Abs(size.x * s.x) / 2f, Mathf.Abs(size.y * s.y) / 2f); }
        }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal override Vector2 half => new Vector2(worldRadius, worldRadius);
        internal override float worldRadius
        {
            get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); }
        }
    }

    public class Effector2D : Behaviour { }

    public sealed class SurfaceEffector2D : Effector2D
    {
        public float speed { get; set; }
    }
}
