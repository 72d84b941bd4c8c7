// Stand-in for UnityEngine.GameObject and UnityEngine.Transform: the scene hierarchy (names, paths, order, active
// state, tags, layers), component lookup, SendMessage, and Unity's transform math. Blank placeholder objects
// (Resources placeholders and what is made from them) create the child or component a caller asks for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum Space { World, Self }
    public class UnityException : Exception { public UnityException(string message) : base(message) { } }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool placeholder, sceneRoot, activeSelfRaw = true;
        public Transform transform { get; }
        /// <summary>
        /// Any string is accepted here, while Unity rejects a tag that is not defined in the
        /// project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool isStatic { get; set; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { MakeRoot(); }
        public GameObject(string name, params Type[] components) : this(name) { foreach (var t in components) AddComponent(t); }
        internal GameObject(string name, bool unused)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
        }
        internal void MakeRoot() { sceneRoot = true; roots.Add(this); }

        internal bool inScene { get { var t = transform; while (t.parentT != null) t = t.parentT; return t.gameObject.sceneRoot; } }
        public bool activeSelf => activeSelfRaw;
        public bool activeInHierarchy => activeSelfRaw && (transform.parentT == null || transform.parentT.gameObject.activeInHierarchy);
        public void SetActive(bool value)
        {
            if (activeSelfRaw == value) return;
            activeSelfRaw = value;
            RefreshTree();
        }

        // Runs Awake/OnEnable/OnDisable wherever the active state of this subtree changed.
        internal void RefreshTree()
        {
            if (destroyed) return;
            foreach (var c in components.ToArray()) (c as MonoBehaviour)?.Refresh();
            foreach (var ch in transform.children.ToArray()) ch.gameObject.RefreshTree();
        }

        internal void CollectTree(List<GameObject> all)
        {
            all.Add(this);
            foreach (var ch in transform.children) ch.gameObject.CollectTree(all);
        }

        internal void DestroyHierarchy()
        {
            if (destroyed) return;
            var all = new List<GameObject>();
            CollectTree(all);
            foreach (var g in all) foreach (var c in g.components.ToArray()) (c as MonoBehaviour)?.Disable();
            foreach (var g in all) foreach (var c in g.components.ToArray()) (c as MonoBehaviour)?.Destroyed();
            foreach (var g in all) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            if (transform.parentT != null) transform.parentT.children.Remove(transform); else roots.Remove(this);
        }

        internal void RemoveComponent(Component c)
        {
            if (c is Transform) { DestroyHierarchy(); return; }
            if (c is MonoBehaviour mb) { mb.Disable(); mb.Destroyed(); }
            c.destroyed = true;
            components.Remove(c);
        }

        // ---- Find ----
        internal static IEnumerable<GameObject> AllActive()
        {
            var stack = new Stack<GameObject>();
            for (int i = roots.Count - 1; i >= 0; i--) stack.Push(roots[i]);
            while (stack.Count > 0)
            {
                var g = stack.Pop();
                if (g.destroyed || !g.activeSelfRaw) continue;
                yield return g;
                var ch = g.transform.children;
                for (int i = ch.Count - 1; i >= 0; i--) stack.Push(ch[i].gameObject);
            }
        }

        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (var g in AllActive())
            {
                Transform t = g.transform;
                int i = parts.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == parts[i]) { t = t.parentT; i--; }
                if (i < 0 && (!rooted || t == null)) return g;
            }
            return null;
        }
        /// <summary>
        /// A tag that was never defined gives an empty array here, while Unity throws a
        /// UnityException.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            foreach (var g in AllActive()) if (g.tag == tag) list.Add(g);
            return list.ToArray();
        }

        // ---- Components ----
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return transform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (rc.m_Type0 != null && FindComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            // Unlike Unity, nothing stops a second copy of a type marked DisallowMultipleComponent
            // from being added.
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            (c as MonoBehaviour)?.Refresh();
            return c;
        }

        internal Component FindComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        static bool Creatable(Type t) => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters
            && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);

        public Component GetComponent(Type type)
        {
            var c = FindComponent(type);
            // On a blank placeholder, a missing component is created and returned, while Unity
            // would give null.
            if (c == null && placeholder && !destroyed && Creatable(type)) c = AddComponent(type);
            return c;
        }
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public T[] GetComponents<T>() => Collect<T>(typeof(T), false).ToArray();
        public T GetComponentInChildren<T>() { var l = Collect<T>(typeof(T), true); return l.Count > 0 ? l[0] : default; }
        public T[] GetComponentsInChildren<T>() => Collect<T>(typeof(T), true).ToArray();

        List<T> Collect<T>(Type type, bool children)
        {
            var list = new List<T>();
            if (!children || activeInHierarchy)
                foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) list.Add((T)(object)c);
            if (children)
                foreach (var ch in transform.children)
                    if (!ch.gameObject.destroyed) list.AddRange(ch.gameObject.Collect<T>(type, true));
            return list;
        }

        // ---- Messages ----
        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError($"SendMessage {methodName} has no receiver!");
        }
        bool Deliver(string methodName, object value)
        {
            if (destroyed || !activeInHierarchy) return false;
            bool any = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) any |= mb.Message(methodName, value, true);
            return any;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 lp, ls = Vector3.one;
        Quaternion lr = Quaternion.identity;

        public Vector3 localPosition { get => lp; set => lp = value; }
        public Quaternion localRotation { get => lr; set => lr = value; }
        public Vector3 localScale { get => ls; set => ls = value; }
        public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
        public Vector3 position { get => parentT == null ? lp : parentT.TransformPoint(lp); set => lp = parentT == null ? value : parentT.InverseTransformPoint(value); }
        public Quaternion rotation { get => parentT == null ? lr : parentT.rotation * lr; set => lr = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentT == null ? ls : Vector3.Scale(parentT.lossyScale, ls);
        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
        public Matrix4x4 localToWorldMatrix => parentT == null ? Matrix4x4.TRS(lp, lr, ls) : parentT.localToWorldMatrix * Matrix4x4.TRS(lp, lr, ls);
        public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;
        public Vector3 TransformPoint(Vector3 p) => localToWorldMatrix.MultiplyPoint3x4(p);
        public Vector3 InverseTransformPoint(Vector3 p) => worldToLocalMatrix.MultiplyPoint3x4(p);
        public Vector3 TransformDirection(Vector3 d) => rotation * d;

        public void Translate(Vector3 t) => Translate(t, Space.Self);
        public void Translate(Vector3 t, Space relativeTo) => position += relativeTo == Space.World ? t : TransformDirection(t);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z), Space.Self);
        public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            var q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) lr = lr * q; else rotation = rotation * (Quaternion.Inverse(rotation) * q * rotation);
        }
        public void LookAt(Transform target) => LookAt(target.position, Vector3.up);
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            var dir = worldPosition - position;
            if (dir.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(dir, worldUp);
        }

        // ---- hierarchy ----
        public Transform parent { get => parentT; set => SetParent(value, true); }
        public int childCount => children.Count;
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            SetParentRaw(p);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                if (parentT != null) { var s = parentT.lossyScale; ls = new Vector3(Div(ws.x, s.x), Div(ws.y, s.y), Div(ws.z, s.z)); } else ls = ws;
            }
            gameObject.RefreshTree();
        }
        static float Div(float a, float b) => b == 0f ? a : a / b;
        internal void SetParentRaw(Transform p)
        {
            if (p == parentT && (p != null || gameObject.sceneRoot)) return;
            for (var t = p; t != null; t = t.parentT) if (t == this) return;
            if (parentT != null) parentT.children.Remove(this); else if (gameObject.sceneRoot) { GameObject.roots.Remove(gameObject); gameObject.sceneRoot = false; }
            parentT = p;
            if (p != null) p.children.Add(this); else gameObject.MakeRoot();
        }

        public Transform GetChild(int index)
        {
            while (index >= children.Count && gameObject.placeholder && index >= 0) PlaceholderChild("child" + children.Count);
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        public Transform Find(string name)
        {
            Transform cur = this;
            foreach (var part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in cur.children) if (c.gameObject.name == part && !c.destroyed) { next = c; break; }
                // A missing child of a placeholder is made blank under that name, instead of
                // giving null as Unity does.
                if (next == null) { if (!cur.gameObject.placeholder) return null; next = cur.PlaceholderChild(part); }
                cur = next;
            }
            return cur;
        }
        Transform PlaceholderChild(string name)
        {
            var g = new GameObject(name, false) { placeholder = true, layer = gameObject.layer };
            g.transform.parentT = this;
            children.Add(g.transform);
            return g.transform;
        }
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }
}
