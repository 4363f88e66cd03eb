// Stand-in of the Unity engine (not Unity's code): 2D physics as straight motion and box overlaps.
namespace UnityEngine
{
    public class Collider2D : Behaviour { }

    /// <summary>A box of size centred on its object's position.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        public bool OverlapPoint(Vector2 point)
        {
            var centre = transform.position;
            return System.Math.Abs(point.x - centre.x) <= size.x / 2 && System.Math.Abs(point.y - centre.y) <= size.y / 2;
        }

        internal bool Overlaps(BoxCollider2D other)
        {
            var a = transform.position;
            var b = other.transform.position;
            return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2
                && System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    /// <summary>No gravity; the engine moves the body by its velocity each frame.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;

        /// <summary>A force applied over one default fixed step of 0.02 s.</summary>
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * 0.02f / mass, velocity.y + force.y * 0.02f / mass);
        }
    }
}
