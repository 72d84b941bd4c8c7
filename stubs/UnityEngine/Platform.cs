// Stand-in for Unity's platform-only and rendering pieces: renderers, cameras (plain projection math), colliders,
// rigidbodies, Animation/Animator, audio, particles, NavMesh (an agent walks straight to its destination with the
// frame loop), projectors, lightmaps, quality settings, Android JNI (neutral answers) and the SceneManagement namespace.
using System;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2 }

    // ---- rendering ----
    public class Renderer : Component
    {
        Material[] mats = new Material[0];
        public Material sharedMaterial { get => mats.Length > 0 ? mats[0] : null; set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
        public Material[] sharedMaterials { get => (Material[])mats.Clone(); set => mats = value ?? new Material[0]; }
        [NonSerialized] bool instanced;
        // As in Unity, .material/.materials give this renderer its own copies of the shared materials.
        void Instance() { if (instanced) return; instanced = true; if (mats.Length == 0) mats = new[] { new Material(Shader.Find("Standard")) }; for (int i = 0; i < mats.Length; i++) if (mats[i] != null) mats[i] = new Material(mats[i]); }
        public Material material { get { Instance(); return mats[0]; } set { sharedMaterial = value; instanced = true; } }
        public Material[] materials { get { Instance(); return (Material[])mats.Clone(); } set { mats = value ?? new Material[0]; instanced = true; } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public Bounds localBounds { get; set; }
        public bool updateWhenOffscreen { get; set; }
    }
    public class MeshFilter : Component
    {
        Mesh m;
        public Mesh sharedMesh { get => m; set => m = value; }
        /// <summary>
        /// The getter hands back the same Mesh object as sharedMesh and only creates one when there
        /// is none, while Unity's mesh getter gives this filter its own copy of a shared mesh.
        /// </summary>
        public Mesh mesh { get => m ?? (m = new Mesh()); set => m = value; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float aspect => (float)pixelWidth / pixelHeight;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        // Half extents of the view at distance 1 (perspective) or absolute (orthographic).
        Vector2 Half => orthographic ? new Vector2(orthographicSize * aspect, orthographicSize)
            : new Vector2(Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * aspect, Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad));
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            var h = Half;
            float d = orthographic ? 1f : (l.z == 0f ? 1e-6f : l.z);
            return new Vector3(l.x / (h.x * d) * 0.5f + 0.5f, l.y / (h.y * d) * 0.5f + 0.5f, l.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z); }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            var h = Half;
            float d = orthographic ? 1f : v.z;
            var l = new Vector3((v.x - 0.5f) * 2f * h.x * d, (v.y - 0.5f) * 2f * h.y * d, v.z);
            return transform.position + transform.rotation * l;
        }
        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z);
        public Ray ViewportPointToRay(Vector3 v)
        {
            if (orthographic) { var o = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane)); return new Ray(o, transform.forward); }
            var far = ViewportToWorldPoint(new Vector3(v.x, v.y, 1f));
            return new Ray(transform.position, far - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(ScreenToViewportPoint(p));
    }


    public class Projector : Behaviour
    {
        public Material material { get; set; }
        public float nearClipPlane { get; set; } = 0.1f;
        public float farClipPlane { get; set; } = 100f;
        public float fieldOfView { get; set; } = 30f;
        public int ignoreLayers { get; set; }
    }
    public sealed class LightmapData { }
    public static class LightmapSettings { public static LightmapData[] lightmaps { get; set; } = new LightmapData[0]; }
    public static class QualitySettings
    {
        /// <summary>
        /// Always 0 here; Unity returns the quality level currently in use.
        /// </summary>
        public static int GetQualityLevel() => 0;
    }

    // ---- physics ----
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        // Ray against the collider's box in its local space (scale and rotation of the transform applied).
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            if (!enabled || !LocalBox(out var box)) return false;
            var inv = transform.worldToLocalMatrix;
            var o = inv.MultiplyPoint3x4(ray.origin); var d = inv.MultiplyVector(ray.direction);
            float scale = d.magnitude;
            if (scale < 1e-8f || !box.IntersectRay(new Ray(o, d), out float dl)) return false;
            var p = transform.TransformPoint(o + d.normalized * dl);
            float dist = Vector3.Distance(ray.origin, p);
            if (dist > maxDistance) return false;
            hitInfo = new RaycastHit { point = p };
            return true;
        }
        internal virtual bool LocalBox(out Bounds b) { b = default; return false; }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override bool LocalBox(out Bounds b) { b = new Bounds(center, size); return true; }
    }
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
        /// <summary>
        /// The capsule is tested as its bounding box, with the long side along the direction axis,
        /// so rays that pass near the rounded ends count as hits here, unlike Unity.
        /// </summary>
        internal override bool LocalBox(out Bounds b) { var s = Vector3.one * radius * 2f; s[direction] = Math.Max(height, radius * 2f); b = new Bounds(center, s); return true; }
    }
    public class Rigidbody : Component
    {
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
    }

    // ---- animation ----
    public class AnimationClip : Object { }
    // Play(name) records the clip; isPlaying stays true for one second of loop time (or always, when looping).
    public class Animation : Behaviour
    {
        const float PlayLength = 1f;
        float endTime = -1f;
        public string playingClip { get; private set; }
        public WrapMode wrapMode { get; set; }
        public AnimationClip clip { get; set; }
        public bool isPlaying => playingClip != null && (wrapMode == WrapMode.Loop || Time.time < endTime);
        public bool IsPlaying(string name) => isPlaying && playingClip == name;
        public bool Play() => Play(clip != null ? clip.name : "");
        public bool Play(string animation) { playingClip = animation; endTime = Time.time + PlayLength; return true; }
    }
    public class Animator : Behaviour
    {
        /// <summary>
        /// Both methods do nothing here; in Unity, Play switches the animator to the named state
        /// and Rebind rebuilds its bindings to the hierarchy.
        /// </summary>
        public void Play(string stateName) { }
        public void Rebind() { }
    }

    // ---- audio, particles ----
    public class AudioListener : Behaviour { }
    public class AudioSource : Behaviour
    {
        /// <summary>
        /// isPlaying stays true from Play until Stop is called, while in Unity it turns false on
        /// its own once a non-looping clip has finished.
        /// </summary>
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
    public class ParticleSystem : Component
    {
        /// <summary>
        /// Does nothing here; in Unity it starts the particle system emitting.
        /// </summary>
        public void Play() { }
    }

    // ---- navigation (the pre-5.5 layout: these types sit in UnityEngine) ----
    public enum ObstacleAvoidanceType { NoObstacleAvoidance, LowQualityObstacleAvoidance, HighQualityObstacleAvoidance }
    public sealed class NavMeshPath
    {
        public Vector3[] corners { get; internal set; } = new Vector3[0];
    }
    public static class NavMesh
    {
        public static int GetAreaFromName(string areaName) => areaName == "Walkable" ? 0 : areaName == "Not Walkable" ? 1 : areaName == "Jump" ? 2 : 3;
    }
    public class NavMeshAgent : Behaviour
    {
        Vector3 dest;
        public NavMeshAgent() { EngineLoop.ticking.Add(this); }
        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120f;
        public float acceleration { get; set; } = 8f;
        public float stoppingDistance { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public float baseOffset { get; set; }
        public bool autoBraking { get; set; } = true;
        public bool updatePosition { get; set; } = true;
        public bool updateRotation { get; set; } = true;
        public int avoidancePriority { get; set; } = 50;
        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; } = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        /// <summary>
        /// Always true here, wherever the agent is; Unity reports whether the agent is actually
        /// placed on a baked NavMesh.
        /// </summary>
        public bool isOnNavMesh => true;
        public bool hasPath { get; private set; }
        public bool isStopped { get; set; }
        public bool SetDestination(Vector3 target) { dest = target; hasPath = true; return true; }
        /// <summary>
        /// Always succeeds with a straight two-corner path from the current position, while Unity
        /// plans a path over the baked NavMesh and can fail or return more corners.
        /// </summary>
        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            path.corners = new[] { transform.position, targetPosition };
            return true;
        }
        public void Stop() => isStopped = true;
        public void Resume() => isStopped = false;

        internal void Tick()
        {
            if (!enabled || isStopped || !hasPath) return;
            var pos = transform.position;
            var to = dest - pos;
            float dist = to.magnitude;
            if (dist <= Math.Max(stoppingDistance, 1e-3f)) { if (dist <= 1e-3f) hasPath = false; return; }
            float step = Math.Min(speed * Time.deltaTime, dist);    // whole steps: it stops once inside stoppingDistance, as Unity's agent does
            var dir = to / dist;
            if (updatePosition) transform.position = pos + dir * step;
            if (updateRotation && (dir.x != 0f || dir.z != 0f)) transform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0f, dir.z));
        }
    }

    // ---- Android: neutral answers off the device ----
    public struct jvalue { }
    public static class AndroidJNI
    {
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args) => IntPtr.Zero;
    }
    public static class AndroidJNIHelper
    {
        public static jvalue[] CreateJNIArgArray(object[] args) => new jvalue[args?.Length ?? 0];
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature) => IntPtr.Zero;
    }
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }
        // A Java object answer is a blank object (so chained calls stay neutral); other answers are default.
        static T Neutral<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(null) : default;
        public ReturnType Call<ReturnType>(string methodName, params object[] args) => Neutral<ReturnType>();
        public void CallStatic(string methodName, params object[] args) { }
        public FieldType GetStatic<FieldType>(string fieldName) => Neutral<FieldType>();
        public IntPtr GetRawObject() => IntPtr.Zero;
        public IntPtr GetRawClass() => IntPtr.Zero;
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
}

namespace UnityEngine.SceneManagement
{
    // The scripts only import this namespace.
    internal static class SceneManagementMarker { }
}
