// Stand-in for UnityEngine.Resources, TextAsset and AssetBundle, and the asset types that come back blank
// (Texture, Shader, Material, Mesh): data files under the Resources folder load as TextAssets;
// anything else is a blank placeholder (for a GameObject, a placeholder prefab that makes what is asked of it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] dataExt = { ".bytes", ".txt", ".xml", ".json", ".csv" };
        static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();
        static string root;

        // Stand-in-only: the folder Resources.Load reads. Default: env GAME_RESOURCES, else the `Resources` folder
        // beside the nearest Game.csproj above the current directory or the program's directory.
        public static string RootPath
        {
            get => root ??= Environment.GetEnvironmentVariable("GAME_RESOURCES") is string e && e.Length > 0 ? e : FindRoot(Environment.CurrentDirectory) ?? FindRoot(AppContext.BaseDirectory);
            set { root = value; cache.Clear(); }
        }
        static string FindRoot(string dir)
        {
            for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.csproj")) && Directory.Exists(Path.Combine(d.FullName, "Resources")))
                    return Path.Combine(d.FullName, "Resources");
            return null;
        }
        internal static void ClearCache() => cache.Clear();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            var key = (path, systemTypeInstance);
            if (cache.TryGetValue(key, out var hit) && hit) return hit;
            return cache[key] = Make(path, systemTypeInstance);
        }

        static Object Make(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type.IsAssignableFrom(typeof(TextAsset)) && RootPath != null)
                foreach (var ext in dataExt)
                {
                    string f = Path.Combine(RootPath, path + ext);
                    if (File.Exists(f)) return new TextAsset(File.ReadAllBytes(f)) { name = name };
                }
            if (type == typeof(TextAsset)) return null;
            // Unlike Unity, which gives null for a path with no asset, this stub returns a
            // placeholder prefab, or its component, and other concrete types as a new blank
            // object.
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var prefab = Placeholder(name);
                return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : prefab;
            }
            if (type.IsAbstract) return null;
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        // A blank prefab that is not in the scene; it and what is made from it create the children and components asked of them.
        internal static GameObject Placeholder(string name) => new GameObject(name, false) { placeholder = true };
    }


    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] data) { this.data = data; }
        public string text => new StreamReader(new MemoryStream(data), Encoding.UTF8, true).ReadToEnd();
        public override string ToString() => text;
    }

    public class AssetBundle : Object
    {
        /// <summary>
        /// The binary argument is ignored; Unity reads the bundle from it and gives null for data
        /// that is not a bundle.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary) => new AssetBundle { name = "AssetBundle" };
        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public Object LoadAsset(string name, Type type)
        {
            string n = Path.GetFileNameWithoutExtension(name);
            // Any name gives an object here, where Unity gives null for an asset the bundle lacks.
            if (type == typeof(Object) || type == typeof(GameObject)) return Resources.Placeholder(n);
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = n;
            return o;
        }
    }

    public class Texture : Object { }


    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        /// <summary>
        /// Any name gives a shader here, where Unity gives null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { if (!shaders.TryGetValue(name, out var s)) shaders[name] = s = new Shader { name = name }; return s; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; name = shader?.name; }
        public Material(Material source) { shader = source.shader; name = source.name; foreach (var kv in source.props) props[kv.Key] = kv.Value; renderQueue = source.renderQueue; }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Vector2 mainTextureOffset { get => Get("_MainTex_ST_off", Vector2.zero); set => props["_MainTex_ST_off"] = value; }
        T Get<T>(string key, T def) => props.TryGetValue(key, out var v) && v is T t ? t : def;
        public void SetColor(string name, Color value) => props[name] = value;
        public void SetFloat(string name, float value) => props[name] = value;
        public void SetTexture(string name, Texture value) => props[name] = value;
        public Texture GetTexture(string name) => Get<Texture>(name, null);
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int[] triangles { get; set; } = new int[0];
        public int subMeshCount { get; set; } = 1;
        public int vertexCount => vertices.Length;
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) => CombineMeshes(combine, mergeSubMeshes, true);
        /// <summary>
        /// Only vertices, uv and triangles are merged and subMeshIndex is ignored; Unity also
        /// merges normals and colors.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var vs = new List<Vector3>(); var tris = new List<int>(); var uvs = new List<Vector2>();
            foreach (var ci in combine)
            {
                if (ci.mesh == null) continue;
                int off = vs.Count;
                foreach (var v in ci.mesh.vertices) vs.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
                uvs.AddRange(ci.mesh.uv);
                foreach (var t in ci.mesh.triangles) tris.Add(t + off);
            }
            vertices = vs.ToArray(); triangles = tris.ToArray(); uv = uvs.ToArray();
            subMeshCount = mergeSubMeshes ? 1 : Math.Max(1, combine.Length);
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }
}
