// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only what the game's scripts and the console host call. Engine.cs runs them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        /// <summary>Removes the object (with its children) or the component at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.Destroy(obj, 0);

        /// <summary>Removes it after the given scaled seconds; the earliest request wins.</summary>
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)(Object)Engine.Clone((GameObject)(Object)original, position);
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>False while this object or one of its parents is switched off.</summary>
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>The copy that Instantiate gives a new object; the engine re-points its references.</summary>
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }

        /// <summary>Runs the named method as a coroutine: now up to its first yield, then on scaled time.</summary>
        public void StartCoroutine(string methodName)
        {
            if (Engine.Send(this, methodName) is System.Collections.IEnumerator routine)
                Engine.Run(this, routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
            => Engine.invokes.Add(new Engine.Repeat { owner = this, method = methodName, due = Engine.now + time, rate = repeatRate });
    }

    /// <summary>A position and a parent; rotation and scale are not kept.</summary>
    public sealed class Transform : Component
    {
        public Vector3 localPosition;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>Setting it keeps the local position, so a child sits at its offset from the parent.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void Translate(Vector3 translation) => localPosition += translation;
    }
}
