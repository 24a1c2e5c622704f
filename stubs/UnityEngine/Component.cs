// Stand-in for the Unity engine: Component, MonoBehaviour and the coroutine wait.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>
        /// The first T on this object or, going up, on one of its parents.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            T found = GetComponent<T>();
            return found != null || transform.parent is null ? found : transform.parent.GetComponentInParent<T>();
        }

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        /// <summary>
        /// Instantiate's copy: every field as it is, on the new owner.
        /// </summary>
        internal virtual Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }

        internal override void Remove()
        {
            base.Remove();
            gameObject.components.Remove(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(this, routine);
        }

        internal void Awaken()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
        }

        /// <summary>
        /// Calls the script's method of that name, private or not, with as many of args as it takes.
        /// </summary>
        internal void Call(string method, params object[] args)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (MethodInfo m in type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name != method)
                    {
                        continue;
                    }
                    int count = m.GetParameters().Length;
                    if (count <= args.Length)
                    {
                        m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args.Take(count).ToArray(), null);
                        return;
                    }
                }
            }
        }

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
