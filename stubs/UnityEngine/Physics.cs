// Stand-in of the Unity engine: 2D bodies and colliders. No motion is simulated: a position changes only when code or the host sets it.
using System;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        // Mass 1: the force acts for one physics step.
        public void AddForce(Vector2 force)
        {
            velocity += force * Time.fixedDeltaTime;
        }
    }

    // A box of the size the host sets, centred on its object.
    public partial class Collider2D : Behaviour
    {
    }

    public static class Physics2D
    {
        // The first collider of an active object whose layer is in the mask and whose box comes within radius of the point.
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (GameObject obj in Host.objects)
            {
                Collider2D box = obj.GetComponent<Collider2D>();
                if (!obj.activeSelf || box == null || (layerMask & 1 << obj.layer) == 0)
                {
                    continue;
                }
                Vector2 centre = obj.transform.position;
                float dx = Math.Max(Math.Abs(point.x - centre.x) - box.size.x / 2, 0);
                float dy = Math.Max(Math.Abs(point.y - centre.y) - box.size.y / 2, 0);
                if (dx * dx + dy * dy <= radius * radius)
                {
                    return box;
                }
            }
            return null;
        }
    }
}
