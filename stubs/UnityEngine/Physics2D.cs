// Stand-in for Unity's 2D physics (engine not available here): only what the game's collisions need.
// Colliders are circles and boxes in the x/y plane, their settings are fields (so prefab files can give them);
// bodies move by their velocity (there is no world gravity: the game adds its own with AddForce); once a frame
// Simulate moves the bodies and sends OnTriggerEnter2D / OnTriggerExit2D to the objects whose enabled colliders,
// one of them a trigger, start or stop overlapping.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Rigidbody2D : Component
    {
        private Vector2 force;

        public Vector2 velocity;
        public bool isKinematic;
        public float mass = 1f;

        public void AddForce(Vector2 value, ForceMode2D mode = ForceMode2D.Force)
        {
            if (isKinematic)
                return;
            if (mode == ForceMode2D.Impulse)
                velocity += value / mass;
            else
                force += value;
        }

        internal void Step(float deltaTime)
        {
            velocity += force / mass * deltaTime;
            force = Vector2.zero;
            transform.position += (Vector3)(velocity * deltaTime);
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }

        internal Vector2 Center { get { return (Vector2)transform.TransformPoint(offset); } }

        public Bounds bounds { get { return new Bounds(Center, HalfSize * 2f); } }

        internal abstract Vector2 HalfSize { get; }

        // the distance from the collider's outline to a point (0 or less inside)
        internal abstract float DistanceTo(Vector2 point);

        internal bool Overlaps(Collider2D other)
        {
            if (this is CircleCollider2D circle)
                return other.DistanceTo(Center) <= circle.Radius;
            if (other is CircleCollider2D otherCircle)
                return DistanceTo(other.Center) <= otherCircle.Radius;
            Vector2 d = Center - other.Center, size = HalfSize + other.HalfSize;
            return Mathf.Abs(d.x) <= size.x && Mathf.Abs(d.y) <= size.y;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal float Radius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); } }

        internal override Vector2 HalfSize { get { return new Vector2(Radius, Radius); } }

        internal override float DistanceTo(Vector2 point) { return Vector2.Distance(Center, point) - Radius; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal override Vector2 HalfSize { get { Vector3 s = transform.lossyScale; return new Vector2(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y)) * 0.5f; } }

        internal override float DistanceTo(Vector2 point)
        {
            Vector2 d = point - Center, h = HalfSize;
            float dx = Mathf.Abs(d.x) - h.x, dy = Mathf.Abs(d.y) - h.y;
            return dx <= 0f && dy <= 0f ? Mathf.Max(dx, dy) : new Vector2(Mathf.Max(dx, 0f), Mathf.Max(dy, 0f)).magnitude;
        }
    }

    public static class Physics2D
    {
        private static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        private static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

        /// <summary>The layer collision matrix (a project setting): colliders on two ignored layers never touch.</summary>
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (ignore)
            {
                ignoredLayers.Add((layer1, layer2));
                ignoredLayers.Add((layer2, layer1));
            }
            else
            {
                ignoredLayers.Remove((layer1, layer2));
                ignoredLayers.Remove((layer2, layer1));
            }
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2)
        {
            return ignoredLayers.Contains((layer1, layer2));
        }

        /// <summary>As Unity does for a finger put down on a phone (a touch stands in for the mouse): the object of the collider
        /// under it, seen by the main camera, gets OnMouseDown.</summary>
        internal static void SendMouseDown()
        {
            if (Input.touchCount == 0 || Input.GetTouch(0).phase != TouchPhase.Began || Camera.main == null)
                return;
            Vector2 at = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Send(Colliders().FirstOrDefault(c => c.DistanceTo(at) <= 0f), null, "OnMouseDown");
        }

        private static List<Collider2D> Colliders()
        {
            return GameObject.All.Where(g => g != null && g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c != null && c.enabled).ToList();
        }

        /// <summary>Moves the bodies by a frame's step, then raises the trigger messages of the overlaps that began or ended.</summary>
        internal static void Simulate()
        {
            foreach (Rigidbody2D body in GameObject.All.Where(g => g != null && g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody2D>()).ToList())
                if (body != null)
                    body.Step(Time.deltaTime);
            List<Collider2D> colliders = Colliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && !GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer) && a.Overlaps(b))
                        now.Add((a, b));
                }
            foreach ((Collider2D a, Collider2D b) in touching.Where(p => !now.Contains(p)).ToList())
            {
                touching.Remove((a, b));
                Send(a, b, "OnTriggerExit2D");
                Send(b, a, "OnTriggerExit2D");
            }
            foreach ((Collider2D a, Collider2D b) in now.Where(p => !touching.Contains(p)).ToList())
            {
                touching.Add((a, b));
                Send(a, b, "OnTriggerEnter2D");
                Send(b, a, "OnTriggerEnter2D");
            }
        }

        private static void Send(Collider2D to, Collider2D other, string message)
        {
            if (to == null || to.gameObject == null)
                return;
            foreach (MonoBehaviour mb in to.gameObject.GetComponents<MonoBehaviour>())
                if (mb != null)
                    EngineLoop.Call(mb, message, other);
        }

        public static RaycastHit2D CircleCast(Vector2 origin, float radius, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = -5,
            float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
        {
            return CircleCastAll(origin, radius, direction, distance, layerMask, minDepth, maxDepth).FirstOrDefault();
        }

        /// <summary>The colliders on the layers of the mask, within the depth range, that a circle moved from origin along direction for distance touches, nearest first.</summary>
        public static RaycastHit2D[] CircleCastAll(Vector2 origin, float radius, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = -5,
            float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
        {
            Vector2 dir = direction.sqrMagnitude > 0f ? direction.normalized : Vector2.zero;
            float length = dir == Vector2.zero || float.IsInfinity(distance) ? (dir == Vector2.zero ? 0f : 100f) : distance;
            var hits = new List<RaycastHit2D>();
            foreach (Collider2D c in Colliders())
            {
                float z = c.transform.position.z;
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || z < minDepth || z > maxDepth)
                    continue;
                for (float travelled = 0f; travelled <= length; travelled += Mathf.Max(radius, 0.05f))
                {
                    Vector2 at = origin + dir * travelled;
                    if (c.DistanceTo(at) <= radius)
                    {
                        hits.Add(new RaycastHit2D { collider = c, point = at, distance = travelled });
                        break;
                    }
                    if (dir == Vector2.zero)
                        break;
                }
            }
            return hits.OrderBy(h => h.distance).ThenBy(h => Vector2.Distance(origin, h.collider.Center)).ToArray();
        }
    }
}
