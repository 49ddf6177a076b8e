// Stand-in for the Unity engine's player loop: host-only API (frames, scene loads, reset), messages, coroutines, Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation { internal MonoBehaviour owner; internal string method; internal double due; }

        internal static readonly List<GameObject> all = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
        static bool inEndOfFrame;

        public static float frameTime = 1f / 60f;
        public static Action<string> sceneLoader;
        public static string loadedScene, pendingScene;
        // Called when a placeholder's GetComponent adds a component, before its Awake (the player fills its fields there).
        public static Action<Component> placeholderAdded;
        // While true (the engine sets it around sceneLoader), Awake/OnEnable wait for the end of the load.
        public static bool loading;
        public static bool quitRequested => Application.isQuitting;
        public static Dictionary<string, long> reportedScores => Social.reportedScores;
        public static Dictionary<string, double> reportedAchievements => Social.reportedAchievements;
        public static readonly List<Exception> exceptions = new List<Exception>();

        public static List<GameObject> objects => all.Where(g => !g.destroyed && g.inScene).ToList();

        public static void RequestScene(string name) { pendingScene = name; }
        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        public static void Frame()
        {
            Input.BeginFrame();
            Time.Advance(frameTime);
            Activate();
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour b && !b.destroyed && b.onEnabled && !b.started)
                {
                    b.started = true;
                    if (Send(b, "Start") is IEnumerator e) StartCoroutine(b, e);
                }
            while (Time.fixedT + Time.fixedDeltaTime <= Time.t + 1e-6)
            {
                Time.fixedT += Time.fixedDeltaTime;
                Time.inFixed = true;
                Run("FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
                Time.inFixed = false;
            }
            Run("Update");
            RunCoroutines();
            foreach (Invocation inv in invokes.Where(i => i.due <= Time.t).OrderBy(i => i.due).ToList())
            {
                if (!invokes.Remove(inv) || inv.owner.destroyed) continue;
                MethodInfo m = Method(inv.owner.GetType(), inv.method, true);
                if (m != null) Call(inv.owner, m, null);
                else Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
            }
            Run("LateUpdate");
            Renderer.CheckVisibility();
            // OnGUI is sent once per frame here; Unity calls it several times per frame, once for
            // each GUI event such as layout and repaint.
            Run("OnGUI");
            inEndOfFrame = true;
            RunCoroutines();
            inEndOfFrame = false;
            foreach (var d in destroys.Where(d => d.due <= Time.t).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.obj);
            }
            components.RemoveAll(c => c.destroyed);
            if (pendingScene != null) LoadPending();
        }

        static void LoadPending()
        {
            string scene = pendingScene;
            pendingScene = null;
            foreach (GameObject g in all.ToArray())
                if (!g.destroyed && g.tr.parentT == null && !g.keep && !g.isPrefab) DestroyNow(g);
            components.RemoveAll(c => c.destroyed);
            loadedScene = scene;
            loading = true;
            try { sceneLoader?.Invoke(scene); }
            finally { loading = false; }
            Activate();
        }

        public static void Reset()
        {
            foreach (GameObject g in all) { g.destroyed = true; foreach (Component c in g.comps) c.destroyed = true; }
            all.Clear();
            components.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            exceptions.Clear();
            Social.Reset();
            frameTime = 1f / 60f;
            loadedScene = pendingScene = null;
            loading = Application.isQuitting = false;
            PlayerPrefs.ResetCache();
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            Physics2D.Reset();
        }

        // Awake (once) and OnEnable/OnDisable for every behaviour whose active state differs from what it was told.
        static void Activate()
        {
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour b && !b.destroyed) Sync(b);
        }

        internal static void Refresh(GameObject g)
        {
            foreach (GameObject o in g.Tree(true))
                foreach (Component c in o.comps.ToArray())
                    if (c is MonoBehaviour b && !b.destroyed) Sync(b);
        }

        internal static void Sync(MonoBehaviour b)
        {
            bool act = b.go.activeInHierarchy && b.go.inScene;
            if (act && !b.awoken)
            {
                if (loading) return;
                b.awoken = true;
                Send(b, "Awake");
                if (b.destroyed) return;
                act = b.go.activeInHierarchy;
            }
            bool want = act && b.en && b.awoken;
            if (want == b.onEnabled) { if (!act) StopCoroutines(b); return; }
            b.onEnabled = want;
            Send(b, want ? "OnEnable" : "OnDisable");
            if (!act) StopCoroutines(b);
        }

        static void Run(string message)
        {
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour b && b.started && b.onEnabled && !b.destroyed) Send(b, message);
        }

        // Unity messages: private or public methods found by name on the class or its bases; a parameter may be left out.
        internal static MethodInfo Method(Type type, string name, bool noArgs)
        {
            if (methods.TryGetValue((type, name, noArgs), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= (noArgs ? 0 : 1))
                    .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
            return methods[(type, name, noArgs)] = found;
        }

        internal static object Send(MonoBehaviour b, string name, object arg = null, bool hasArg = false)
        {
            MethodInfo m = Method(b.GetType(), name, !hasArg);
            return m == null ? null : Call(b, m, m.GetParameters().Length == 1 ? new[] { arg } : null);
        }

        internal static void SendToObject(GameObject g, string name, object arg, bool hasArg)
        {
            foreach (Component c in g.comps.ToArray())
                if (c is MonoBehaviour b && !b.destroyed && b.awoken) Send(b, name, arg, hasArg);
        }

        static object Call(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try { return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { LogException(e); return null; }
        }

        internal static void LogException(Exception e)
        {
            exceptions.Add(e);
            Console.Error.WriteLine(e);
        }

        // Coroutines: each waits for a frame, a scaled time, the end of the frame or another coroutine.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            owner.hasCoroutines = true;
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { Stop(co); return; }
            object y;
            try
            {
                if (!co.routine.MoveNext()) { Finish(co); return; }
                y = co.routine.Current;
            }
            catch (Exception e) { LogException(e); Stop(co); return; }
            co.waitingFor = null;
            co.until = -1;
            co.atEndOfFrame = false;
            co.readyFrame = Time.frameCount + 1;
            switch (y)
            {
                case WaitForSeconds w: co.until = Time.t + w.seconds; break;
                case WaitForEndOfFrame _: co.atEndOfFrame = true; co.readyFrame = Time.frameCount + (inEndOfFrame ? 1 : 0); break;
                case Coroutine c: Await(co, c); break;
                case IEnumerator e: Await(co, StartCoroutine(co.owner, e)); break;
            }
        }

        static void Await(Coroutine co, Coroutine child)
        {
            if (child.done) return;
            co.waitingFor = child;
            child.waiters.Add(co);
        }

        static void Finish(Coroutine co)
        {
            Stop(co);
            foreach (Coroutine w in co.waiters)
                if (!w.done && w.waitingFor == co) Step(w);
        }

        static void Stop(Coroutine co)
        {
            co.done = true;
            coroutines.Remove(co);
        }

        internal static void StopCoroutines(MonoBehaviour b)
        {
            if (!b.hasCoroutines) return;
            b.hasCoroutines = false;
            foreach (Coroutine co in coroutines.Where(c => c.owner == b).ToList()) Stop(co);
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToList())
                if (!co.done && co.waitingFor == null && co.atEndOfFrame == inEndOfFrame && Time.frameCount >= co.readyFrame
                    && (co.until < 0 || Time.t >= co.until - 1e-6))
                    Step(co);
        }

        // Destroy: done at the end of the frame (or after t seconds of scaled time), as in Unity.
        internal static void Destroy(Object obj, float t)
        {
            if (obj != null) destroys.Add((obj, Time.t + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.tr.children.ToArray()) DestroyNow(child.go);
                foreach (Component c in g.comps.ToArray()) Kill(c);
                g.tr.parentT?.children.Remove(g.tr);
                g.destroyed = true;
                all.Remove(g);
            }
            else if (obj is Component c)
            {
                // Destroying a Transform is silently ignored here; Unity also refuses it but logs
                // an error telling the caller to destroy the game object instead.
                if (c is Transform) return;
                Kill(c);
                c.go.comps.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void Kill(Component c)
        {
            if (c is MonoBehaviour b)
            {
                if (b.onEnabled) { b.onEnabled = false; Send(b, "OnDisable"); }
                StopCoroutines(b);
                invokes.RemoveAll(i => i.owner == b);
                if (b.awoken) Send(b, "OnDestroy");
            }
            c.destroyed = true;
        }

        // Instantiate: a deep copy of the object's tree; fields copied as Unity serializes them, references into the tree remapped.
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original is Component oc ? oc.go : original as GameObject;
            if (src == null) return original.CloneAsset();
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyTree(src, map, null);
            root.objName = src.objName + "(Clone)";
            root.tr.position = position ?? src.tr.position;
            root.tr.rotation = rotation ?? src.tr.rotation;
            foreach (var pair in map.ToList())
                if (pair.Key is Component from) CopyFields(from, pair.Value, map, 0);
            if (!loading) Refresh(root);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map, Transform parent)
        {
            var g = new GameObject(src.objName) { tag = src.tag, layer = src.layer, isPlaceholder = src.isPlaceholder };
            g.selfActive = src.selfActive;
            if (src.tr is RectTransform) g.tr.SwapFor(new RectTransform());
            map[src] = g;
            map[src.tr] = g.tr;
            g.tr.lr = src.tr.lr;
            g.tr.ls = src.tr.ls;
            g.tr.lp = src.tr.lp;
            if (parent != null) { g.tr.parentT = parent; parent.children.Add(g.tr); }
            foreach (Component c in src.comps)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                g.Attach(copy);
                if (c is Behaviour b) ((Behaviour)copy).en = b.en;
                map[c] = copy;
            }
            foreach (Transform child in src.tr.children) CopyTree(child.go, map, g.tr);
            return g;
        }

        static readonly Assembly engineAssembly = typeof(Object).Assembly;
        static readonly Type[] baseTypes = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(object) };

        static void CopyFields(object from, object to, Dictionary<object, object> map, int depth)
        {
            for (Type t = from.GetType(); t != null && !baseTypes.Contains(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || IsDelegate(f.FieldType)) continue;
                    if (t.Assembly != engineAssembly && !((f.IsPublic || f.GetCustomAttributes().Any(a => a.GetType().Name == "SerializeField")) && Serializable(f.FieldType))) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map, depth));
                }
        }

        static bool IsDelegate(Type t) =>
            typeof(Delegate).IsAssignableFrom(t) || (t.IsArray && IsDelegate(t.GetElementType())) || (t.IsGenericType && t.GetGenericArguments().Any(IsDelegate));

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == engineAssembly) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            return t.IsClass && !t.IsAbstract && !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false);
        }

        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out object m) ? m : o;
                case string _: return v;
                case Array a:
                    Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map, depth), i);
                    return na;
            }
            Type t = v.GetType();
            if (t.IsValueType) return v;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) list.Add(CopyValue(e, map, depth));
                return list;
            }
            if (depth >= 7) return null;
            object copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
            CopyFields(v, copy, map, depth + 1);
            return copy;
        }
    }
}
