// Stand-in for the Unity engine's player loop: not the engine, a plain loop that lets the game's
// scripts run. The example host registers scene builders, loads scenes and calls Step once a frame;
// Step runs the pending level load, Start, trigger overlaps, Update, due Invokes and coroutines,
// OnGUI, end-of-frame coroutines and destroys, in that order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator body; public float resumeAt; public int readyFrame; public bool endOfFrame; }
        class Pending { public MonoBehaviour owner; public string method; public float due; }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<Routine> routines = new List<Routine>();
        static List<Pending> invokes = new List<Pending>();
        static List<(Object obj, float due)> destroys = new List<(Object, float)>();
        static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
        static readonly List<Component> toStart = new List<Component>();
        static bool building;
        static string pendingScene;
        static AsyncOperation pendingOperation;

        public static string LoadedScene { get; private set; }
        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        internal static void Register(GameObject go) { objects.Add(go); }

        internal static IEnumerable<GameObject> Live() { return objects.Where(o => !o.destroyed).ToList(); }

        public static IEnumerable<GameObject> Roots() { return Live().Where(o => o.transform.parent == null); }

        internal static void RequestLoad(string scene, AsyncOperation operation)
        {
            if (!scenes.ContainsKey(scene)) throw new ArgumentException("Scene '" + scene + "' couldn't be loaded.");
            pendingScene = scene;
            pendingOperation = operation;
        }

        /// <summary>Clears the world: every object, routine, invoke and the time scale.</summary>
        public static void Reset()
        {
            // Scene objects are destroyed here with OnDisable but never OnDestroy, because
            // DestroyTree never sends it; Unity sends OnDestroy to each awoken script it destroys.
            foreach (GameObject go in Roots().ToList()) DestroyTree(go, true);
            objects.Clear();
            routines.Clear(); invokes.Clear(); destroys.Clear(); overlaps.Clear(); toStart.Clear();
            pendingScene = null; pendingOperation = null; QuitRequested = false;
            Time.Reset();
            Input.Clear();
        }

        /// <summary>Unloads the current scene and builds the named one, as a level load does.</summary>
        public static void LoadScene(string name)
        {
            if (!scenes.TryGetValue(name, out Action build)) throw new ArgumentException("Scene '" + name + "' couldn't be loaded.");
            foreach (GameObject go in Roots().ToList()) DestroyTree(go, true);
            objects.RemoveAll(o => o.destroyed);
            routines.Clear(); invokes.Clear(); destroys.Clear(); overlaps.Clear(); toStart.Clear();
            LoadedScene = name;
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (GameObject go in objects.ToList())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToList()) Wake(c);
        }

        /// <summary>One frame of dt unscaled seconds.</summary>
        public static void Step(float dt)
        {
            if (pendingScene != null)
            {
                string scene = pendingScene;
                AsyncOperation op = pendingOperation;
                pendingScene = null; pendingOperation = null;
                LoadScene(scene);
                if (op != null) { op.progress = 1f; op.isDone = true; }
            }
            Time.Advance(dt);
            RunStarts();
            Physics();
            // Each frame calls Update only, with no FixedUpdate or LateUpdate pass. Unity's loop
            // also calls both, so scripts that rely on either never run them here.
            foreach (MonoBehaviour b in Behaviours()) if (b.started) Call(b, "Update");
            RunInvokes();
            RunRoutines(false);
            foreach (MonoBehaviour b in Behaviours()) Call(b, "OnGUI");
            RunRoutines(true);
            RunDestroys();
            Input.Clear();
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToList())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour b && b.enabled && !b.destroyed) list.Add(b);
            return list;
        }

        static void RunStarts()
        {
            bool progressed = true;
            while (progressed)
            {
                progressed = false;
                foreach (Component c in toStart.ToList())
                {
                    if (c.destroyed || c.started) { toStart.Remove(c); continue; }
                    if (!c.go.activeInHierarchy || !((Behaviour)c).enabled) continue;
                    toStart.Remove(c);
                    c.started = true;
                    progressed = true;
                    MethodInfo m = FindMethod(c.GetType(), "Start");
                    if (m == null) continue;
                    object result = m.Invoke(c, null);
                    if (result is IEnumerator e) StartRoutine((MonoBehaviour)c, e);
                }
            }
        }

        internal static void Wake(Component c)
        {
            if (building || !(c is MonoBehaviour)) return;
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
                toStart.Add(c);
            }
            if (((Behaviour)c).enabled && !c.destroyed) Call(c, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (building) return;
            foreach (GameObject o in Tree(go))
            {
                if (o != go && !o.active) continue;
                foreach (Component c in o.components.ToList())
                {
                    if (nowActive) Wake(c);
                    else if (c is MonoBehaviour b && b.awoken && b.enabled) Call(c, "OnDisable");
                }
            }
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
                foreach (GameObject o in Tree(child.go)) yield return o;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
                if (found != null) break;
            }
            methods[(type, name)] = found;
            return found;
        }

        static void Call(Component c, string name, params object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), name);
            if (m == null || m.GetParameters().Length != args.Length) return;
            // Rethrowing the inner exception ends the whole Step at the first script that throws,
            // so later scripts get no call that frame. Unity logs a script's exception and goes on
            // to the next script.
            try { m.Invoke(c, args.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original is Texture2D || original is AudioClip || original is Font) return original.ShallowCopy();
            GameObject source = original is GameObject g ? g : ((Component)original).go;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.localPosition = position.Value;
            else copy.transform.localPosition = source.transform.position;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (Object o in map.Values) if (o is Component c) Remap(c, map);
            if (copy.activeInHierarchy)
                foreach (GameObject o in Tree(copy).ToList())
                    if (o.activeInHierarchy)
                        foreach (Component c in o.components.ToList()) Wake(c);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            Transform t = (Transform)source.transform.ShallowCopy();
            t.children = new List<Transform>();
            t.parentTransform = null;
            GameObject copy = new GameObject(source.name, t);
            copy.tag = source.tag; copy.layer = source.layer; copy.active = source.active;
            map[source] = copy; map[source.transform] = t;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                // The copy is memberwise, so every field is carried over, private ones included.
                // Reference-type fields that Remap does not rewrite stay shared with the original.
                // Unity's Instantiate copies only serialized fields, and each copy gets its own
                // serialized data.
                Component cc = (Component)c.ShallowCopy();
                cc.go = copy; cc.awoken = false; cc.started = false;
                copy.components.Add(cc);
                map[c] = cc;
            }
            Register(copy);
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyTree(child.go, map);
                childCopy.transform.parentTransform = t;
                t.children.Add(childCopy.transform);
            }
            return copy;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            // Only fields holding an Object, or an array of Objects, are pointed at the copies. A
            // List of Objects is still the original's list, shared by both. Unity remaps
            // references inside serialized lists too.
            for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
                    {
                        Array fresh = (Array)a.Clone();
                        for (int i = 0; i < fresh.Length; i++)
                            if (fresh.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) fresh.SetValue(me, i);
                        f.SetValue(c, fresh);
                    }
                }
        }

        // ---- Destroy ----

        internal static void QueueDestroy(Object obj, float t)
        {
            if (!ReferenceEquals(obj, null)) destroys.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            if (obj is GameObject go) DestroyTree(go, true);
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour b && b.awoken && b.enabled && c.go.activeInHierarchy) Call(c, "OnDisable");
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyTree(GameObject go, bool notify)
        {
            if (go.destroyed) return;
            if (notify && go.activeInHierarchy) ActivationChanged(go, false);
            foreach (GameObject o in Tree(go).ToList())
            {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
            }
            if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
        }

        static void RunDestroys()
        {
            List<(Object obj, float due)> due = destroys.Where(d => d.due <= Time.time).ToList();
            destroys = destroys.Where(d => d.due > Time.time).ToList();
            foreach ((Object obj, float _) in due) DestroyNow(obj);
            objects.RemoveAll(o => o.destroyed);
        }

        // ---- Invoke and coroutines ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add(new Pending { owner = owner, method = method, due = Time.time + time });
        }

        static void RunInvokes()
        {
            List<Pending> due = invokes.Where(p => p.due <= Time.time).ToList();
            invokes = invokes.Where(p => p.due > Time.time).ToList();
            foreach (Pending p in due)
            {
                if (p.owner.destroyed) continue;
                MethodInfo m = FindMethod(p.owner.GetType(), p.method);
                if (m == null || m.GetParameters().Length != 0)
                {
                    Console.WriteLine("Error: trying to Invoke method " + p.owner.GetType().Name + "." + p.method + " couldn't be called.");
                    continue;
                }
                Call(p.owner, p.method);
            }
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            if (!owner.go.activeInHierarchy)
            {
                Console.WriteLine("Error: coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Routine r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
            return new Coroutine();
        }

        static bool Advance(Routine r)
        {
            if (!r.body.MoveNext()) return false;
            object current = r.body.Current;
            r.endOfFrame = current is WaitForEndOfFrame;
            // Only WaitForSeconds and WaitForEndOfFrame are recognised; any other yielded value
            // resumes on the next frame. Since StartRoutine returns an empty Coroutine, yielding a
            // nested StartCoroutine waits one frame, not until that coroutine finishes as in
            // Unity.
            r.resumeAt = current is WaitForSeconds w ? Time.time + w.seconds : 0f;
            r.readyFrame = Time.frameCount + 1;
            return true;
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Routine r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.go.activeInHierarchy) { routines.Remove(r); continue; }
                if (r.endOfFrame != endOfFrame) continue;
                if (!endOfFrame && (Time.frameCount < r.readyFrame || Time.time < r.resumeAt)) continue;
                if (!Advance(r)) routines.Remove(r);
            }
        }

        // ---- Triggers ----

        static void Physics()
        {
            List<Collider> live = new List<Collider>();
            foreach (GameObject go in objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is Collider col && col.enabled && !col.destroyed) live.Add(col);
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if (live[i].go != live[j].go && Overlap(live[i], live[j])) now.Add((live[i], live[j]));
            foreach ((Collider a, Collider b) in now)
                if (!overlaps.Contains((a, b))) Touch("OnTriggerEnter", a, b);
            foreach ((Collider a, Collider b) in overlaps)
                if (!now.Contains((a, b)) && live.Contains(a) && live.Contains(b)) Touch("OnTriggerExit", a, b);
            overlaps = now;
        }

        /// <summary>
        /// This tests boxes centred on transform positions, with no rotation, scale or collider
        /// centre applied, and it ignores isTrigger and Rigidbody. Unity sends trigger messages
        /// only when a trigger collider and a Rigidbody are involved.
        /// </summary>
        static bool Overlap(Collider a, Collider b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.Size, sb = b.Size;
            return Math.Abs(pa.x - pb.x) < (sa.x + sb.x) / 2 && Math.Abs(pa.y - pb.y) < (sa.y + sb.y) / 2
                && Math.Abs(pa.z - pb.z) < (sa.z + sb.z) / 2;
        }

        static void Touch(string message, Collider a, Collider b)
        {
            foreach (Component c in a.go.components.ToList()) if (c is MonoBehaviour && !c.destroyed && a.go.activeInHierarchy) Call(c, message, b);
            foreach (Component c in b.go.components.ToList()) if (c is MonoBehaviour && !c.destroyed && b.go.activeInHierarchy) Call(c, message, a);
        }
    }
}
