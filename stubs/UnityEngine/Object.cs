// Stand-in for Unity's scene objects (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): not the engine, only the members the game's scripts, the example host
// and the tests call. The frame loop lives in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static implicit operator bool(Object o) { return Alive(o); }

        public static bool operator ==(Object a, Object b)
        {
            if (!Alive(a) || !Alive(b)) return !Alive(a) && !Alive(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object o) { return o is Object other ? this == other : o == null && !Alive(this); }

        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public static void Destroy(Object obj, float t = 0f) { Engine.QueueDestroy(obj, t); }

        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Clone(original, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Clone(original, position, rotation);
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.Live())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            }
            return null;
        }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool active = true;
        internal List<Component> components = new List<Component>();
        readonly Transform ownTransform;

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.go = this;
            components.Add(ownTransform);
            Engine.Register(this);
        }

        internal GameObject(string name, Transform t)
        {
            this.name = name;
            ownTransform = t;
            t.go = this;
            components.Add(t);
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (Transform t = ownTransform; t != null; t = t.parentTransform)
                    if (!t.go.active) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy) Engine.ActivationChanged(this, !before);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.go = this;
            components.Add(c);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found && !c.destroyed) return found;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T t && !c.destroyed) found.Add(t);
            return found.ToArray();
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            Collect(this, includeInactive, found, true);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> found, bool self)
        {
            if (!self && !includeInactive && !go.active) return;
            foreach (Component c in go.components)
                if (c is T t && !c.destroyed) found.Add(t);
            foreach (Transform child in go.transform.children)
                Collect(child.go, includeInactive, found, false);
        }

        /// <summary>
        /// Matches the whole name exactly. Unity's GameObject.Find also accepts a path such as a
        /// parent and child joined by '/', which finds nothing here unless an object is literally
        /// named that.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Live())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.Live())
                if (go.tag == tag && go.activeInHierarchy) found.Add(go);
            return found.ToArray();
        }

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.destroyed) continue;
                MethodInfo m = Engine.FindMethod(c.GetType(), methodName);
                if (m == null || m.GetParameters().Length != 0) continue;
                m.Invoke(c, null);
                received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started;

        public override string name { get { return go.name; } set { go.name = value; } }
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// rotation and localRotation are two unlinked fields, and neither affects position, unlike
        /// Unity, where one is derived from the other and the parent.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Quaternion localRotation = Quaternion.identity;

        public Vector3 position
        {
            // World position is just the sum of the local positions up the chain: parent (1,0,0)
            // and local (2,0,0) give (3,0,0) whatever the parent's scale or rotation. Unity
            // applies both.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                bool before = go.activeInHierarchy;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
                if (before != go.activeInHierarchy) Engine.ActivationChanged(go, !before);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// Moves in world axes whatever relativeTo is. Unity's default Space.Self moves along the
        /// object's own rotated axes.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo = Space.Self) { position = position + translation; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartRoutine(this, routine); }

        public Coroutine StartCoroutine(string methodName) { return StartByName(methodName, false, null); }

        public Coroutine StartCoroutine(string methodName, object value) { return StartByName(methodName, true, value); }

        Coroutine StartByName(string methodName, bool withArg, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            int wanted = withArg ? 1 : 0;
            if (m == null || m.GetParameters().Length != wanted || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Console.WriteLine("Error: coroutine '" + methodName + "' couldn't be started on " + name + ": its parameters don't fit the call.");
                return null;
            }
            return StartCoroutine((IEnumerator)m.Invoke(this, withArg ? new object[] { value } : null));
        }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }

        public static void print(object message) { Console.WriteLine(message); }
    }

    public sealed class Coroutine { }
}
