// Plain stand-in for Unity's physics: sphere colliders only, a line cast, and the collision that
// the frame loop in Engine.cs hands to scripts. No bodies, forces or other shapes.
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class Collision
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public static class Physics
    {
        // The nearest sphere that the segment enters, from start towards end.
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.PositiveInfinity;
            Vector3 d = end - start;
            foreach (SphereCollider sphere in Engine.Spheres())
            {
                Vector3 f = start - sphere.transform.position;
                float a = d.sqrMagnitude, b = Dot(f, d), c = f.sqrMagnitude - sphere.radius * sphere.radius;
                float disc = b * b - a * c;
                if (disc < 0)
                    continue;
                float t = (-b - System.MathF.Sqrt(disc)) / a;
                if (t >= 0 && t <= 1 && t < nearest)
                {
                    nearest = t;
                    hitInfo.transform = sphere.transform;
                }
            }
            return hitInfo.transform != null;
        }

        static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        internal static bool Touching(SphereCollider a, SphereCollider b) =>
            (a.transform.position - b.transform.position).sqrMagnitude < (a.radius + b.radius) * (a.radius + b.radius);
    }
}
