// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the lifecycle (Awake, OnEnable, Start, Update,
// LateUpdate, OnDisable, OnDestroy) run by EngineLoop, message methods found by name, coroutines and Invoke;
// plus the yield instructions and the script attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject?.transform;
        public override string name { get => gameObject?.name; set { if (gameObject != null) gameObject.name = value; } }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    }

    public class Behaviour : Component
    {
        internal bool enabledRaw = true;
        public bool enabled
        {
            get => enabledRaw;
            set { if (enabledRaw == value) return; enabledRaw = value; (this as MonoBehaviour)?.Refresh(); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, enabledCalled, started;

        // Brings the lifecycle in line with the object's state: Awake when first live, OnEnable/OnDisable on changes.
        internal void Refresh()
        {
            if (destroyed || gameObject == null) return;
            bool live = gameObject.inScene && gameObject.activeInHierarchy;
            if (live && !awoken)
            {
                awoken = true;
                EngineLoop.behaviours.Add(this);
                Message("Awake", null, false);
                if (destroyed) return;
                live = gameObject.inScene && gameObject.activeInHierarchy;
            }
            bool on = live && enabledRaw;
            if (on && !enabledCalled) { enabledCalled = true; Message("OnEnable", null, false); }
            else if (!on && enabledCalled) { enabledCalled = false; Message("OnDisable", null, false); }
            if (!live) StopAllCoroutines();
        }
        internal void Disable()
        {
            if (enabledCalled) { enabledCalled = false; Message("OnDisable", null, false); }
            StopAllCoroutines();
        }
        internal void Destroyed()
        {
            if (destroyed) return;
            CancelInvoke();
            if (awoken) Message("OnDestroy", null, false);
            destroyed = true;
        }

        // ---- message methods: found by name on the class or its bases, private or not; cached per type ----
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        internal static MethodInfo[] Methods(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var ms)) return ms;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.ContainsGenericParameters && m.GetParameters().Length <= 1) list.Add(m);
            return methods[(type, name)] = list.ToArray();
        }

        // Calls the named method (with the value if it takes one); true if there was such a method.
        internal bool Message(string name, object value, bool withValue)
        {
            MethodInfo pick = null;
            foreach (var m in Methods(GetType(), name))
            {
                var ps = m.GetParameters();
                if (withValue && ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) { pick = m; break; }
                if (ps.Length == 0 && pick == null) { pick = m; if (!withValue || value == null) break; }
            }
            if (pick == null) return false;
            try
            {
                object r = pick.Invoke(this, pick.GetParameters().Length == 1 ? new[] { value } : null);
                if (r is IEnumerator e && gameObject != null && gameObject.activeInHierarchy) StartCoroutine(e);
            }
            catch (Exception ex) { Debug.LogException(ex is TargetInvocationException t && t.InnerException != null ? t.InnerException : ex); }
            return true;
        }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (gameObject == null || !gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(co);
            co.Advance();
            return co;
        }
        public void StopAllCoroutines() { foreach (var c in EngineLoop.coroutines) if (c.owner == this) c.done = true; }

        // ---- Invoke ----
        public void Invoke(string methodName, float time) => EngineLoop.invokes.Add(new EngineLoop.Invocation { owner = this, method = methodName, due = Time.time + time, rate = -1f });
        public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineLoop.invokes.Add(new EngineLoop.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
        public void CancelInvoke() { foreach (var i in EngineLoop.invokes) if (i.owner == this) i.cancelled = true; }
        public void CancelInvoke(string methodName) { foreach (var i in EngineLoop.invokes) if (i.owner == this && i.method == methodName) i.cancelled = true; }
        public bool IsInvoking(string methodName) { foreach (var i in EngineLoop.invokes) if (i.owner == this && i.method == methodName && !i.cancelled) return true; return false; }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        object wait;
        float waitStart;
        int waitFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        // Runs the routine until it yields something to wait for, or ends.
        internal void Advance()
        {
            while (!done)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (done || owner.destroyed) { done = true; return; }
                if (!more) { stack.Pop(); if (stack.Count == 0) done = true; continue; }
                object y = top.Current;
                if (y is IEnumerator e2) { stack.Push(e2); continue; }
                if (y is Coroutine c && c.done) continue;
                wait = y; waitStart = Time.time; waitFrame = Time.frameCount;
                return;
            }
        }

        internal bool Ready(bool endOfFrame)
        {
            if (wait is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || Time.frameCount <= waitFrame) return false;
            switch (wait)
            {
                case WaitForSeconds w: return Time.time >= waitStart + w.seconds;
                case WWW w: return w.isDone;
                case Coroutine c: return c.done;
                default: return true;
            }
        }
    }

    // ---- attributes ----
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    /// <summary>
    /// The bounds are ignored here, while Unity keeps them in public min and max fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// Takes one type only, while Unity's attribute also has constructors for two and three
        /// types, stored in m_Type1 and m_Type2.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
}
