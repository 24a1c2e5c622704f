// Stand-in for the Unity engine: GameObject, and the scene that holds every GameObject.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            scene.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour)
            {
                behaviour.Awaken();
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value)
        {
            // Only Awake runs on activation here; Unity also calls OnEnable, and calls OnDisable
            // when the object is deactivated.
            activeSelf = value;
            if (activeInHierarchy)
            {
                Awaken();
            }
        }

        /// <summary>
        /// Calls methodName, private ones too, on each of this object's behaviours, as the host's
        /// contacts and animation events do.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (behaviour != null)
                {
                    // A message that no behaviour takes is dropped silently, unlike Unity's
                    // default, which logs an error.
                    behaviour.Call(methodName, value == null ? new object[0] : new[] { value });
                }
            }
        }

        void Awaken()
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Awaken();
            }
            foreach (Transform child in transform.children.ToList())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.Awaken();
                }
            }
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, layer = layer, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            foreach (Component component in components.Skip(1))
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }

        internal override void Remove()
        {
            base.Remove();
            scene.Remove(this);
            transform.parent?.children.Remove(transform);
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Remove();
            }
        }
    }
}
