// Stand-in for the Unity engine (UnityEngine), which no registry serves: just enough physics for
// the game's ray and collisions. Every collider is a sphere around its object.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public float radius = 1;
    }

    /// <summary>Falls under gravity unless kinematic.</summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        internal Vector3 velocity;
    }

    public class Collision
    {
        public Transform transform;
    }

    public struct RaycastHit
    {
        public Transform transform { get { return collider.transform; } }
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        static IEnumerable<Collider> LiveColliders()
        {
            return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.enabled);
        }

        /// <summary>The nearest live, enabled collider along the ray, leaving out those that hold its origin.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = direction * (1 / direction.magnitude);
            float nearest = maxDistance;
            foreach (Collider c in LiveColliders())
            {
                Vector3 toCentre = c.transform.position - origin;
                float along = Vector3.Dot(toCentre, dir);
                float offSquared = Vector3.Dot(toCentre, toCentre) - along * along;
                if (offSquared > c.radius * c.radius || toCentre.magnitude < c.radius) continue;
                float distance = along - (float)Math.Sqrt(c.radius * c.radius - offSquared);
                if (distance < 0 || distance > nearest) continue;
                nearest = distance;
                hitInfo.collider = c;
                hitInfo.point = origin + dir * distance;
            }
            return hitInfo.collider != null;
        }

        /// <summary>
        /// Moves the bodies that are not kinematic, then sends OnCollisionEnter to both objects of
        /// each pair that begins to overlap where one of them has a Rigidbody.
        /// </summary>
        internal static void Simulate(float deltaTime, HashSet<(Collider, Collider)> touching)
        {
            foreach (Rigidbody body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null && !b.isKinematic))
            {
                body.velocity.y -= 9.81f * deltaTime;
                body.transform.position += body.velocity * deltaTime;
            }
            Collider[] colliders = LiveColliders().ToArray();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    bool overlap = Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius
                        && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null);
                    if (!overlap) touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        Collide(a, b);
                        Collide(b, a);
                    }
                }
            }
        }

        static void Collide(Collider self, Collider other)
        {
            foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                script.Call("OnCollisionEnter", new Collision { transform = other.transform });
            }
        }
    }
}
