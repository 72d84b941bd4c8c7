// Stand-in for Unity's player loop (EngineLoop is stand-in-only: the Player host and the tests drive frames with it),
// and for UnityEngine.Time, Input and Screen, whose values come from that loop and from the host's setters.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal sealed class Invocation { public MonoBehaviour owner; public string method; public float due, rate; public bool cancelled; }
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Component> ticking = new List<Component>();
        static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();

        internal static void ScheduleDestroy(Object obj, float due) => destroys.Add((obj, due));

        static float FixedStep => Mathf.Max(Time.fixedDeltaTime, 1e-3f);
        static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.enabledCalled;

        public static void Step(float deltaTime = 1f / 30f)
        {
            Time.Advance(deltaTime);
            var mbs = behaviours.ToArray();
            foreach (var mb in mbs) if (Live(mb) && !mb.started) { mb.started = true; mb.Message("Start", null, false); }
            for (Time.inFixedStep = true; Time.fixedTime + FixedStep <= Time.time + 1e-5f; Time.fixedTime += FixedStep)
                foreach (var mb in behaviours.ToArray()) if (Live(mb) && mb.started) mb.Message("FixedUpdate", null, false);
            Time.inFixedStep = false;
            foreach (var mb in mbs) if (Live(mb) && mb.started) mb.Message("Update", null, false);
            foreach (var c in ticking.ToArray()) if (!c.destroyed && c.gameObject != null && c.gameObject.inScene && c.gameObject.activeInHierarchy) (c as NavMeshAgent)?.Tick();
            foreach (var inv in invokes.ToArray())
            {
                if (inv.cancelled || inv.owner.destroyed) { inv.cancelled = true; continue; }
                if (inv.due > Time.time) continue;
                if (inv.rate < 0f) inv.cancelled = true; else inv.due += Mathf.Max(inv.rate, 1e-4f);
                inv.owner.Message(inv.method, null, false);
            }
            invokes.RemoveAll(i => i.cancelled);
            RunCoroutines(false);
            foreach (var mb in behaviours.ToArray()) if (Live(mb) && mb.started) mb.Message("LateUpdate", null, false);
            RunCoroutines(true);
            foreach (var d in destroys.ToArray())
                if (d.due <= Time.time) { destroys.Remove(d); Object.DestroyNow(d.obj); }
            behaviours.RemoveAll(b => b.destroyed);
            ticking.RemoveAll(c => c.destroyed);
            Input.EndFrame();
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
                if (!co.done && co.Ready(endOfFrame)) co.Advance();
            coroutines.RemoveAll(c => c.done);
        }

        public static void Run(float seconds, float deltaTime = 1f / 30f)
        {
            for (float t = 0f; t < seconds - deltaTime * 0.01f; t += deltaTime) { Step(deltaTime); WWW.WaitForPending(deltaTime); }
        }

        public static void RunUntil(Func<bool> done, float maxSeconds, float deltaTime = 1f / 30f)
        {
            for (float t = 0f; !done() && t < maxSeconds; t += deltaTime) { Step(deltaTime); WWW.WaitForPending(deltaTime); }
        }

        public static void Reset()
        {
            foreach (var g in GameObject.roots.ToArray()) Object.DestroyNow(g);
            GameObject.roots.Clear();
            behaviours.Clear(); coroutines.Clear(); invokes.Clear(); ticking.Clear(); destroys.Clear();
            Time.Reset();
            Input.Reset();
            Resources.ClearCache();
        }
    }

    public static class Time
    {
        static float fixedDelta = 0.02f;
        /// <summary>
        /// This keeps the frame's time during FixedUpdate, while Unity gives fixedTime there.
        /// </summary>
        public static float time { get; private set; }
        static float delta;
        internal static bool inFixedStep;
        public static float deltaTime { get => inFixedStep ? fixedDelta : delta; private set => delta = value; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Advances by each step's delta, not by wall-clock time as in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get; private set; }
        public static float fixedTime { get; internal set; }
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get => fixedDelta; set => fixedDelta = value; }

        internal static void Advance(float dt)
        {
            frameCount++;
            deltaTime = dt;
            time += deltaTime; unscaledTime += dt; realtimeSinceStartup += dt;
        }
        internal static void Reset() { time = delta = fixedTime = unscaledTime = realtimeSinceStartup = 0f; frameCount = 0; fixedDelta = 0.02f; }
    }

    // Input keeps what the host sets; GetXxxDown/Up are true for the frame after the change.
    public static class Input
    {
        static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        public static Vector3 mousePosition { get; private set; }
        public static bool GetMouseButtonDown(int button) => down[button];
        public static bool GetMouseButtonUp(int button) => up[button];

        // Stand-in-only setters for the host.
        public static void SetMouse(Vector3 position, bool pressed, int button = 0)
        {
            mousePosition = position;
            if (pressed && !held[button]) down[button] = true;
            if (!pressed && held[button]) up[button] = true;
            held[button] = pressed;
        }

        internal static void EndFrame() { Array.Clear(down); Array.Clear(up); }
        internal static void Reset() { EndFrame(); Array.Clear(held); mousePosition = Vector3.zero; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720, while Unity reports the real window or screen size.
        /// </summary>
        public static int width { get; } = 1280;
        public static int height { get; } = 720;
    }
}
