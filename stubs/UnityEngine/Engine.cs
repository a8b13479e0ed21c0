// Stand-in for the Unity engine's player loop (not a Unity type): a fixed 60 frames a second,
// Awake/OnEnable/Start for new components, Update, bodies moved by their velocity, coroutines,
// Invoke, trigger messages, then Destroy and a pending LoadScene. Messages are found by name on the component, whatever their
// access. The host registers the scene builder and the prefab table and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        private static readonly HashSet<Component> awoken = new HashSet<Component>();
        private static readonly HashSet<Component> started = new HashSet<Component>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
        private static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        private static readonly List<Action> later = new List<Action>();
        private static int building;

        /// <summary>Builds the named scene's objects; set by the host.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Builds the prefab at a Resources path, or returns null; set by the host.</summary>
        public static Func<string, Object> PrefabBuilder;
        /// <summary>Where each printed line goes.</summary>
        public static Action<string> Output = line => { Console.Out.WriteLine(line); Console.Out.Flush(); };

        public static string ActiveScene { get; private set; } = "";
        public static string PendingScene { get; internal set; }
        public static bool QuitRequested { get; internal set; }

        internal static bool BuildingAsset { get; private set; }

        public static void Print(string line) { Output(line); }

        /// <summary>Loads the first scene at once.</summary>
        public static void Start(string scene)
        {
            PendingScene = scene;
            SwitchScene();
        }

        // ---- objects -------------------------------------------------------------------------

        private static readonly List<GameObject> assets = new List<GameObject>();

        internal static void Register(GameObject go) { (go.isAsset ? assets : objects).Add(go); }

        public static IEnumerable<GameObject> Objects() { return objects.Where(g => !g.destroyed).ToList(); }

        public static IEnumerable<GameObject> Roots() { return Objects().Where(g => g.transform.parent == null); }

        internal static IEnumerable<Component> AllComponents() { return Objects().SelectMany(g => g.components).Where(c => !c.destroyed).ToList(); }

        /// <summary>Builds an object that the scene does not hold: a prefab kept for Instantiate.</summary>
        public static T BuildAsset<T>(Func<T> build)
        {
            bool before = BuildingAsset;
            BuildingAsset = true;
            building++;
            try { return build(); }
            finally { building--; BuildingAsset = before; }
        }

        internal static void Added(Component c)
        {
            if (building == 0 && !c.gameObject.isAsset && c.gameObject.activeInHierarchy) Wake(c);
        }

        private static void Wake(Component c)
        {
            if (c.destroyed || !awoken.Add(c)) return;
            Call(c, "Awake", null);
            if (!(c is Behaviour b) || b.enabled) Call(c, "OnEnable", null);
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (go.isAsset || building > 0) return;
            foreach (Component c in Hierarchy(go).SelectMany(g => g.components).ToList())
            {
                if (nowActive)
                {
                    if (!awoken.Contains(c)) Wake(c);
                    else if (!(c is Behaviour b) || b.enabled) Call(c, "OnEnable", null);
                }
                else if (awoken.Contains(c))
                {
                    if (!(c is Behaviour b) || b.enabled) Call(c, "OnDisable", null);
                    if (c is MonoBehaviour m) StopCoroutines(m);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b, bool value)
        {
            if (!awoken.Contains(b) || !b.gameObject.activeInHierarchy) return;
            Call(b, value ? "OnEnable" : "OnDisable", null);
        }

        private static IEnumerable<GameObject> Hierarchy(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
                foreach (GameObject g in Hierarchy(child.gameObject)) yield return g;
        }

        internal static void Keep(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go != null) kept.Add(go.transform.root.gameObject);
        }

        internal static void Destroy(Object o)
        {
            if (!ReferenceEquals(o, null) && !destroyQueue.Contains(o)) destroyQueue.Add(o);
        }

        private static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (GameObject g in Hierarchy(go).ToList())
                {
                    foreach (Component c in g.components.ToList()) DestroyNow(c);
                    g.destroyed = true;
                }
                go.transform.parent?.children.Remove(go.transform);
                objects.RemoveAll(g => g.destroyed);
            }
            else if (o is Component c)
            {
                if (awoken.Contains(c)) Call(c, "OnDestroy", null);
                if (c is MonoBehaviour m) { StopCoroutines(m); CancelInvoke(m, null); }
                c.destroyed = true;
                awoken.Remove(c);
                started.Remove(c);
            }
            else o.destroyed = true;
        }

        /// <summary>The object at path, or null; unlike Find it makes no blank object.</summary>
        public static GameObject Lookup(string path)
        {
            string[] parts = path.TrimStart('/').Split('/');
            GameObject at = (path.StartsWith("/") ? Roots() : Objects()).FirstOrDefault(g => g.name == parts[0]);
            foreach (string part in parts.Skip(1))
                at = at?.transform.children.Select(c => c.gameObject).FirstOrDefault(g => g.name == part && !g.destroyed);
            return at;
        }

        /// <summary>
        /// Unlike Unity's GameObject.Find, which returns null when no active object matches, this
        /// makes a new blank object with the first name. It may return an inactive object when no
        /// active one has the name. It also builds any missing children through Transform.Find.
        /// </summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.TrimStart('/').Split('/');
            IEnumerable<GameObject> first = BuildingAsset ? assets.Where(g => g.transform.parent == null) : path.StartsWith("/") ? Roots() : Objects();
            GameObject found = first.Where(g => g.name == parts[0]).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault()
                ?? new GameObject(parts[0]);
            return parts.Length == 1 ? found : found.transform.Find(string.Join("/", parts.Skip(1))).gameObject;
        }

        // ---- Instantiate -----------------------------------------------------------------------

        internal static Object Clone(Object original, Vector3? position, Transform parent)
        {
            if (original is Component comp)
                return ((GameObject)Clone(comp.gameObject, position, parent)).GetComponent(comp.GetType());
            if (!(original is GameObject source)) return original;
            var map = new Dictionary<Object, Object>();
            building++;
            GameObject copy;
            try
            {
                copy = CopyObject(source, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            }
            finally { building--; }
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);
            if (position.HasValue) copy.transform.position = position.Value;
            if (building == 0)
                foreach (GameObject g in Hierarchy(copy).ToList())
                    if (g.activeInHierarchy) foreach (Component c in g.components.ToList()) Wake(c);
            return copy;
        }

        private static GameObject CopyObject(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            if (!source.activeSelf) copy.SetActive(false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(made);
                map[c] = made;
            }
            foreach (Transform child in source.transform.children)
                CopyObject(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            bool engineType = from.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return o != null && map.TryGetValue(o, out Object mapped) ? mapped : value;
            if (value is Object[] array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array[i], map), i);
                return copy;
            }
            if (value is Events.UnityEventBase e) return e.CloneWith(x => (Object)Remap(x, map));
            return value;
        }

        // ---- messages --------------------------------------------------------------------------

        internal static bool HasMethod(object target, string name) { return Method(target.GetType(), name) != null; }

        internal static object Call(object target, string name, object[] args)
        {
            MethodInfo m = Method(target.GetType(), name);
            if (m == null) return null;
            object[] pass = m.GetParameters().Length == 0 ? null : args ?? new object[m.GetParameters().Length];
            try
            {
                object result = m.Invoke(target, pass);
                if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine);
                return result;
            }
            catch (TargetInvocationException ex) { Report(ex.InnerException); }
            catch (ArgumentException ex) { Report(ex); }
            return null;
        }

        private static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            methods[key] = found;
            return found;
        }

        /// <summary>An exception in a script is reported and the frame goes on, as in the engine.</summary>
        public static void Report(Exception ex)
        {
            string at = ex.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            Console.Error.WriteLine("exception " + ex.GetType().Name + ": " + ex.Message + " " + at);
        }

        // ---- coroutines and Invoke -------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(Coroutine co) { if (co != null) { co.done = true; coroutines.Remove(co); } }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == (object)owner).ToList()) StopCoroutine(co);
        }

        private static void Step(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Report(ex); more = false; co.stack.Clear(); }
                if (!more)
                {
                    if (co.stack.Count > 0) co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; coroutines.Remove(co); }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitFor = current is WaitForSeconds w ? (object)(Time.time + w.seconds) : current;
                return;
            }
        }

        private static bool Waiting(Coroutine co)
        {
            if (co.waitFor is float until) return Time.time < until;
            if (co.waitFor is Coroutine other) return !other.done;
            return false;
        }

        internal static void Invoke(MonoBehaviour owner, string name, float delay)
        {
            invokes.Add(Tuple.Create(owner, name, Time.time + delay));
        }

        internal static void CancelInvoke(MonoBehaviour owner, string name)
        {
            invokes.RemoveAll(i => i.Item1 == (object)owner && (name == null || i.Item2 == name));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            return invokes.Any(i => i.Item1 == (object)owner && i.Item2 == name);
        }

        /// <summary>Runs an answer of an outside service on the next frame, as its callbacks come.</summary>
        public static void Later(Action a) { later.Add(a); }

        // ---- the frame -------------------------------------------------------------------------

        /// <summary>Runs one frame of the player loop.</summary>
        public static void Frame()
        {
            Time.Advance();
            foreach (Component c in LiveComponents())
                if (!awoken.Contains(c)) Wake(c);
            foreach (Component c in LiveComponents())
                if (c is MonoBehaviour m && m.enabled && awoken.Contains(c) && started.Add(c)) Call(c, "Start", null);
            foreach (Component c in LiveComponents())
                if (c is MonoBehaviour m && m.enabled && started.Contains(c) && !c.destroyed && c.gameObject.activeInHierarchy) Call(c, "Update", null);
            // Bodies move once per rendered frame here, after Update, while Unity moves them in
            // its fixed physics step.
            foreach (Rigidbody2D body in Active<Rigidbody2D>()) body.Step(Time.deltaTime);
            foreach (Coroutine co in coroutines.ToList())
                if (!co.done && !co.owner.destroyed && !Waiting(co)) Step(co);
            foreach (var due in invokes.Where(i => i.Item3 <= Time.time).ToList())
            {
                invokes.Remove(due);
                if (!due.Item1.destroyed) Call(due.Item1, due.Item2, null);
            }
            foreach (Action a in later.ToList())
            {
                later.Remove(a);
                try { a(); } catch (Exception ex) { Report(ex); }
            }
            // Trigger messages go out here, after Update, coroutines and Invoke, whereas Unity
            // sends them from its physics step, which runs before Update.
            Triggers();
            foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            if (PendingScene != null) SwitchScene();
        }

        private static List<Component> LiveComponents()
        {
            return Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(c => !c.destroyed).ToList();
        }

        private static void Triggers()
        {
            List<Collider2D> colliders = Physics2D.Active();
            var now = new HashSet<Tuple<Collider2D, Collider2D>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!(a.isTrigger || b.isTrigger) || a.transform.root == b.transform.root || !a.Overlaps(b)) continue;
                    now.Add(Tuple.Create(a, b));
                }
            foreach (var pair in now)
            {
                string message = touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Send(pair.Item1, pair.Item2, message);
            }
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
                if (pair.Item1 && pair.Item2) Send(pair.Item1, pair.Item2, "OnTriggerExit2D");
            touching = now;
        }

        private static void Send(Collider2D a, Collider2D b, string message)
        {
            if (a && b) foreach (Component c in a.gameObject.components.ToList()) if (!c.destroyed) Call(c, message, new object[] { b });
            if (a && b) foreach (Component c in b.gameObject.components.ToList()) if (!c.destroyed) Call(c, message, new object[] { a });
        }

        private static void SwitchScene()
        {
            string scene = PendingScene;
            PendingScene = null;
            foreach (GameObject root in Roots().Where(r => !kept.Contains(r)).ToList()) DestroyNow(root);
            kept.RemoveWhere(g => g.destroyed);
            touching.Clear();
            ActiveScene = scene;
            Print("scene " + scene);
            var before = new HashSet<GameObject>(objects);
            building++;
            try { SceneBuilder?.Invoke(scene); }
            catch (Exception ex) { Report(ex); }
            finally { building--; }
            foreach (GameObject g in objects.Where(g => !before.Contains(g)).ToList())
                if (g.activeInHierarchy) foreach (Component c in g.components.ToList()) Wake(c);
        }

        /// <summary>Components of the active objects that have the given interface or type.</summary>
        public static List<T> Active<T>() { return LiveComponents().OfType<T>().ToList(); }

        /// <summary>Calls a message by name on every component of an object, as an inspector entry would.</summary>
        public static bool CallOn(GameObject go, string method, params object[] args)
        {
            bool any = false;
            foreach (Component c in go.components.ToList())
                if (HasMethod(c, method)) { any = true; Call(c, method, args.Length == 0 ? null : args); }
            return any;
        }
    }
}
