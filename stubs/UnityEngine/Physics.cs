// Stand-in for the Unity engine's physics and camera: axis-aligned box colliders, rays, wheels,
// rigidbodies that move by their velocity, and the triggers and collisions of overlapping boxes.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 min { get { return transform.position + center - size * 0.5f; } }
        internal Vector3 max { get { return transform.position + center + size * 0.5f; } }
    }

    public class WheelCollider : Collider
    {
        public float radius;
        public float suspensionDistance;

        // A ray down the wheel's -up, as long as the wheel and its suspension, that meets a
        // collider outside the wheel's own car.
        public bool GetGroundHit(out WheelHit hit)
        {
            RaycastHit ground;
            bool grounded = Physics.Cast(new Ray(transform.position, -transform.up), radius + suspensionDistance, transform.root, out ground);
            hit = new WheelHit { point = ground.point };
            return grounded;
        }
    }

    public struct WheelHit
    {
        public Vector3 point;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public enum RigidbodyInterpolation { None, Interpolate }

    public class Rigidbody : Component
    {
        bool kinematic;
        bool asleep;

        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1;
        public RigidbodyInterpolation interpolation;

        public bool isKinematic
        {
            get { return kinematic; }
            set
            {
                kinematic = value;
                if (!value)
                    asleep = false; // made dynamic, the body wakes
            }
        }

        /// <summary>
        /// Bodies sleep here only when Sleep is called; Unity's also fall asleep by themselves once
        /// they slow down.
        /// </summary>
        public void Sleep() { asleep = true; }
        public bool IsSleeping() { return asleep; }

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            velocity += force * (Engine.step / mass);
            // The turn is divided by the mass here, whereas Unity divides torque by the body's
            // inertia tensor.
            angularVelocity += Vector3.Cross(position - transform.position, force) * (Engine.step / mass);
        }

        internal void Move()
        {
            // No gravity or drag acts in this stub, unlike Unity, where a dynamic body falls under
            // gravity by default.
            if (kinematic || asleep)
                return;
            transform.position += velocity * Engine.step;
            float turn = angularVelocity.magnitude;
            if (turn > 0)
                transform.rotation = Quaternion.Multiply(Quaternion.AngleAxis(turn * Engine.step * Mathf.Rad2Deg, angularVelocity), transform.rotation);
        }
    }

    public struct Ray
    {
        internal Vector3 origin;
        internal Vector3 direction;

        internal Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        internal float distance;
    }

    public static class Physics
    {
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        // The nearest active box that the ray enters.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            return Cast(ray, float.MaxValue, null, out hit);
        }

        internal static bool Cast(Ray ray, float maxDistance, Transform ignoredRoot, out RaycastHit hit)
        {
            hit = new RaycastHit { distance = maxDistance };
            foreach (BoxCollider box in Engine.Active<BoxCollider>())
            {
                float near = 0, far = maxDistance;
                if (box.transform.root != ignoredRoot
                    && Slab(ray.origin.x, ray.direction.x, box.min.x, box.max.x, ref near, ref far)
                    && Slab(ray.origin.y, ray.direction.y, box.min.y, box.max.y, ref near, ref far)
                    && Slab(ray.origin.z, ray.direction.z, box.min.z, box.max.z, ref near, ref far)
                    && near > 0 && near <= hit.distance)
                    hit = new RaycastHit { collider = box, point = ray.origin + ray.direction * near, distance = near };
            }
            return hit.collider != null;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (direction == 0)
                return origin > min && origin < max;
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = System.Math.Max(near, System.Math.Min(t1, t2));
            far = System.Math.Min(far, System.Math.Max(t1, t2));
            return near <= far;
        }

        // The step: bodies move, then boxes that began or ended to overlap get their messages.
        internal static void Step()
        {
            foreach (Rigidbody body in Engine.Active<Rigidbody>())
                body.Move();
            List<BoxCollider> boxes = Engine.Active<BoxCollider>();
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (Overlap(boxes[i], boxes[j]) && (boxes[i].rigidbody != null || boxes[j].rigidbody != null))
                        now.Add((boxes[i], boxes[j]));
            foreach ((BoxCollider a, BoxCollider b) in now)
                if (!touching.Contains((a, b)))
                    Touch(a, b, "OnTriggerEnter");
            foreach ((BoxCollider a, BoxCollider b) in touching)
                if (!now.Contains((a, b)) && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy && (a.isTrigger || b.isTrigger))
                    Touch(a, b, "OnTriggerExit");
            touching = now;
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
            return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
        }

        static void Touch(BoxCollider a, BoxCollider b, string trigger)
        {
            if (a.isTrigger || b.isTrigger)
            {
                Engine.Send(a.gameObject, trigger, b);
                Engine.Send(b.gameObject, trigger, a);
            }
            else
            {
                // Only OnCollisionEnter is sent and solid boxes pass through each other; Unity
                // also sends OnCollisionStay, OnCollisionExit and OnTriggerStay, and pushes solid
                // bodies apart.
                Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
            }
        }

        internal static void Clear()
        {
            touching.Clear();
        }
    }

    public class Camera : Behaviour
    {
        // The active camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera camera in Engine.Active<Camera>())
                    if (camera.gameObject.tag == "MainCamera")
                        return camera;
                return null;
            }
        }

        // The point is taken in world units across the camera's view.
        public Ray ScreenPointToRay(Vector3 point)
        {
            return new Ray(transform.position + transform.right * point.x + transform.up * point.y, transform.forward);
        }
    }
}
