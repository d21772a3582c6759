// Plain stand-in for the Unity engine: objects, components and the scene graph, with only the
// members that src/ calls and the little that a host needs to build a scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// The copy keeps the source's name and shallow field copies, so references into the source
        /// hierarchy still reach the originals; Unity appends (Clone) to the name and remaps such
        /// references to the copies.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = Clone(source, null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return original is Transform ? (T)(Object)copy.transform : (T)(Object)copy;
        }

        static GameObject Clone(GameObject source, Transform parent)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                copy.Add((Component)c.MemberwiseClone());
            copy.transform.SetParent(parent);
            copy.transform.local = source.transform.local;
            copy.transform.rotation = source.transform.rotation;
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, copy.transform);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Engine.doomed.Add(obj);
        }

        static bool Dead(Object obj) => ReferenceEquals(obj, null) || obj.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal Transform own;
        public Transform transform => destroyed ? throw new MissingReferenceException(name) : own;
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            own = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        /// <summary>
        /// Only flips the flag, sending no OnEnable or OnDisable as Unity does, and the engine
        /// keeps calling Update on the object's scripts.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Engine.fresh.Add(behaviour);
            return component;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.active && o.tag == tag).ToArray();

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
    }

    // Unity throws this when a script reads a destroyed object.
    public class MissingReferenceException : System.Exception
    {
        public MissingReferenceException(string name) : base(name + " has been destroyed") { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Transform : Component
    {
        internal Vector3 local;
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // Adds the parent's world position to the local offset, ignoring the parent rotation
            // and scale that Unity applies.
            get => parent == null ? local : parent.position + local;
            set => local = parent == null ? value : value - parent.position;
        }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            Vector3 at = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = at;
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float yaw = System.MathF.Atan2(d.x, d.z);
            float pitch = -System.MathF.Atan2(d.y, System.MathF.Sqrt(d.x * d.x + d.z * d.z));
            System.Numerics.Quaternion q = System.Numerics.Quaternion.CreateFromYawPitchRoll(yaw, pitch, 0);
            rotation = new Quaternion(q.X, q.Y, q.Z, q.W);
        }
    }
}
