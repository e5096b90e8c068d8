// Stand-in for the Unity engine (its Unity 4 C# API): objects, components, game objects and
// transforms, with only the members that the game's scripts and the example call. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // The object goes at the end of the frame, with its children.
        public static void Destroy(Object obj)
        {
            Engine.destroying.Add(obj);
        }

        // False for null and for an object that has been destroyed.
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool activeSelf = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        // Active in the hierarchy: an object under an inactive parent is inactive.
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.all.Add(this);
        }

        /// <summary>
        /// Only the flag changes in this stub; Unity's SetActive also calls OnEnable or OnDisable
        /// on the object's scripts at once.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }

        /// <summary>
        /// Names are matched whole here, so a name holding a slash is not read as a path down the
        /// hierarchy, as Unity reads it.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.all.Find(o => o.name == name && o.activeInHierarchy);
        }
    }

    // Position and rotation are kept relative to the parent; scale is always one.
    public class Transform : Component
    {
        internal Quaternion localRotation = new Quaternion(0, 0, 0, 1);

        public Vector3 localPosition;
        /// <summary>
        /// A plain field in this stub: setting it keeps the local position, so the world position
        /// moves, whereas Unity's parent setter keeps the world position.
        /// </summary>
        public Transform parent;

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : Quaternion.Multiply(parent.rotation, localRotation); }
            set { localRotation = Quaternion.Normalize(parent == null ? value : Quaternion.Multiply(Quaternion.Inverse(parent.rotation), value)); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
        internal Vector3 right { get { return rotation * Vector3.right; } }
        internal Vector3 forward { get { return rotation * Vector3.forward; } }

        internal Transform root { get { return parent == null ? this : parent.root; } }

        // Turns the forward axis to the target, keeping the world's up.
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float length = d.magnitude;
            if (length > 0)
                rotation = Quaternion.Euler(-Mathf.Asin(d.y / length) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
        }

        // Both turn about the object's own axes.
        public void Rotate(Vector3 eulerAngles)
        {
            localRotation = Quaternion.Multiply(localRotation, Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z));
        }

        public void Rotate(Vector3 axis, float angle)
        {
            localRotation = Quaternion.Multiply(localRotation, Quaternion.AngleAxis(angle, axis));
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            return Quaternion.Inverse(rotation) * (point - position);
        }
    }
}
