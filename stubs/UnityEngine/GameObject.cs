// Stand-in for the Unity engine (UnityEngine.dll): GameObject, a named holder of components with an active state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal Transform tr;
        internal bool selfActive = true, keep;
        // Host-only: a prefab is not in the scene; a placeholder adds the components asked of it.
        public bool isPrefab, isPlaceholder;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            objName = name;
            Engine.all.Add(this);
            tr = new Transform();
            Attach(tr);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        public bool activeSelf => selfActive;
        public bool activeInHierarchy => selfActive && (tr.parentT == null || tr.parentT.go.activeInHierarchy);
        internal bool inScene => !destroyed && !isPrefab && (tr.parentT == null || tr.parentT.go.inScene);
        public bool CompareTag(string t) => tag == t;

        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            selfActive = value;
            Engine.Refresh(this);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            comps.Add(c);
            Engine.components.Add(c);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type) => AddComponent(type, false);
        Component AddComponent(Type type, bool placeholder)
        {
            if (NeedsRect(type) && !(tr is RectTransform)) tr.SwapFor(new RectTransform());
            if (typeof(Transform).IsAssignableFrom(type)) return tr;
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (placeholder) Engine.placeholderAdded?.Invoke(c);
            if (c is MonoBehaviour b) Engine.Sync(b);
            return c;
        }

        static bool NeedsRect(Type t)
        {
            for (; t != null; t = t.BaseType)
                if (t == typeof(RectTransform) || t.Namespace == "UnityEngine.UI" || t.Name == "Canvas") return true;
            return false;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in comps) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return isPlaceholder ? Placeholder(type) : null;
        }
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public T[] GetComponents<T>() => comps.Where(c => !c.destroyed).OfType<T>().ToArray();

        // An abstract collider is answered with a box, as a prefab part's collider would be.
        Component Placeholder(Type type) => type == typeof(Collider2D) ? AddComponent(typeof(BoxCollider2D), true)
            : typeof(Component).IsAssignableFrom(type) && !type.IsAbstract ? AddComponent(type, true) : null;

        internal IEnumerable<GameObject> Tree(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform t in tr.children.ToArray())
                foreach (GameObject g in t.go.Tree(includeInactive)) yield return g;
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (GameObject g in Tree(includeInactive))
                foreach (Component c in g.comps)
                    if (!c.destroyed && c is T t) return t;
            return isPlaceholder ? (T)(object)Placeholder(typeof(T)) : default;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) =>
            Tree(includeInactive).SelectMany(g => g.comps).Where(c => !c.destroyed).OfType<T>().ToArray();
        /// <summary>
        /// Searches inactive objects too; by default Unity skips components on inactive objects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = tr; t != null; t = t.parentT)
                foreach (Component c in t.go.comps)
                    if (!c.destroyed && c is T found) return found;
            return default;
        }

        public static GameObject Find(string name)
        {
            // A name with slashes is compared whole here; Unity reads it as a path down the
            // hierarchy.
            foreach (GameObject g in Engine.all)
                if (!g.destroyed && g.objName == name && g.activeInHierarchy && g.inScene) return g;
            return null;
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        /// <summary>
        /// An undefined tag gives an empty array here; Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.all.Where(g => !g.destroyed && g.tag == tag && g.activeInHierarchy && g.inScene).ToArray();
    }
}
