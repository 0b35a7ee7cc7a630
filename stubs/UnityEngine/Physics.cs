// Stand-in for the Unity engine: colliders and the physics queries that src/ calls. No physics is
// simulated; every collider is a box the size of its transform's localScale.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Bounds bounds => new Bounds(transform.position, transform.localScale);
    }

    public class MeshCollider : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public static class Physics
    {
        static IEnumerable<Collider> Active => Engine.colliders.Where(c => c.gameObject.activeInHierarchy);

        /// <summary>Every collider the ray meets ahead of its origin, in the order they were made.</summary>
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            var hits = new List<RaycastHit>();
            foreach (var c in Active)
            {
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                var b = c.bounds;
                for (int i = 0; i < 3; i++)
                {
                    float t1 = (b.min[i] - ray.origin[i]) / ray.direction[i], t2 = (b.max[i] - ray.origin[i]) / ray.direction[i];
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                }
                if (near >= 0f && near <= far) hits.Add(new RaycastHit { point = ray.origin + ray.direction * near, collider = c });
            }
            return hits.ToArray();
        }

        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents) =>
            Active.Where(c => c.bounds.Intersects(new Bounds(center, halfExtents * 2f))).ToArray();
    }
}
