// Stand-in of the Unity engine: Resources (text assets from files, blank placeholders for art and prefabs) and asset types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }
        public byte[] bytes { get { return data; } }
        public override string ToString() { return text; }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object result;
        public Object asset { get { return result; } }
    }

    public static class Resources
    {
        static readonly string[] textExts = { ".txt", ".bytes", ".json", ".xml", ".csv" };

        static string TextFile(string path)
        {
            foreach (string ext in textExts)
            {
                string f = Path.Combine(Player.ResourcesRoot, path + ext);
                if (File.Exists(f)) return f;
            }
            return null;
        }
        static string LastPart(string path) { int i = path.LastIndexOf('/'); return i < 0 ? path : path.Substring(i + 1); }

        static GameObject Prefab(string path)
        {
            // A path with no registered prefab yields a new blank placeholder GameObject, cached
            // under that path, where Unity returns null.
            if (Player.prefabs.TryGetValue(path, out GameObject g) && g != null) return g;
            g = new GameObject(true, LastPart(path)) { isPrefab = true, placeholder = true };
            Player.prefabs[path] = g;
            Player.PrefabCreated?.Invoke(path, g);
            return g;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type t = systemTypeInstance ?? typeof(Object);
            if (t == typeof(TextAsset) || t == typeof(Object))
            {
                string f = TextFile(path);
                if (f != null) return new TextAsset(File.ReadAllBytes(f)) { name = LastPart(path) };
                // For the plain Object type, a matching text file wins; otherwise a placeholder
                // prefab is returned instead of Unity's null.
                if (t == typeof(TextAsset)) return null;
                return Prefab(path);
            }
            if (t == typeof(GameObject)) return Prefab(path);
            if (typeof(Component).IsAssignableFrom(t)) return Prefab(path).GetComponent(t);
            if (t.IsAbstract) return null;
            string key = t.FullName + ":" + path;
            // Other concrete types get a blank instance, created once per type and path and then
            // reused, where Unity returns null for an asset it cannot find.
            if (!Player.assets.TryGetValue(key, out Object a) || a == null)
            {
                a = typeof(ScriptableObject).IsAssignableFrom(t) ? ScriptableObject.CreateInstance(t) : (Object)Activator.CreateInstance(t, true);
                a.name = LastPart(path);
                Player.assets[key] = a;
            }
            return a;
        }
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object
        {
            Object[] all = LoadAll(path, typeof(T));
            T[] r = new T[all.Length];
            for (int i = 0; i < r.Length; i++) r[i] = (T)all[i];
            return r;
        }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> list = new List<Object>();
            string dir = Path.Combine(Player.ResourcesRoot, path);
            // Only text files directly in the folder are listed, and any other type yields an
            // empty array; Unity returns every matching asset under the path.
            if ((systemTypeInstance == typeof(TextAsset) || systemTypeInstance == typeof(Object)) && Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir))
                    if (Array.IndexOf(textExts, Path.GetExtension(f)) >= 0) list.Add(new TextAsset(File.ReadAllBytes(f)) { name = Path.GetFileNameWithoutExtension(f) });
            return list.ToArray();
        }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // The load runs synchronously and the request is already complete on return; Unity
            // loads in the background.
            ResourceRequest r = new ResourceRequest { result = Load(path, type) };
            r.Complete();
            return r;
        }
        public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Complete(); return op; }
        public static void UnloadAsset(Object assetToUnload) { }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }

    // Art assets: blank placeholders that keep what is set on them.
    public class Texture : Object
    {
        public virtual int width { get; set; } = 64;
        public virtual int height { get; set; } = 64;
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public static Texture2D whiteTexture { get { return new Texture2D(4, 4); } }
        /// <summary>
        /// Pixel data is not stored: SetPixel and Apply do nothing, and GetPixel always gives
        /// clear. EncodeToPNG returns no bytes. LoadImage reports success for any non-empty data
        /// without decoding it or changing the size. Unity keeps and decodes real pixels.
        /// </summary>
        public void Apply() { }
        public void SetPixel(int x, int y, Color c) { }
        public Color GetPixel(int x, int y) { return Color.clear; }
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        public byte[] EncodeToPNG() { return new byte[0]; }
    }
    public class Sprite : Object
    {
        Texture2D tex;
        public Texture2D texture { get { return tex ?? (tex = new Texture2D { name = name }); } }
        public Rect rect { get; internal set; } = new Rect(0, 0, 64, 64);
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; internal set; } = new Vector2(32, 32);
        /// <summary>
        /// The centre is always zero; Unity offsets it by the pivot, so a bottom-left pivot gives a
        /// centre of half the size.
        /// </summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }
        public float pixelsPerUnit { get; internal set; } = 100f;
        public Vector4 border { get; internal set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { tex = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        }
    }
    public class Shader : Object
    {
        /// <summary>
        /// An unknown name still returns a new shader here; Unity returns null.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { return name.GetHashCode(); }
    }
    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; color = source.color; foreach (var kv in source.props) props[kv.Key] = kv.Value; }
        public Material() { }
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public int renderQueue { get; set; }
        public void SetColor(string n, Color c) { props[n] = c; }
        public Color GetColor(string n) { return props.TryGetValue(n, out object v) ? (Color)v : Color.clear; }
        public void SetFloat(string n, float f) { props[n] = f; }
        public float GetFloat(string n) { return props.TryGetValue(n, out object v) ? (float)v : 0f; }
        public void SetInt(string n, int i) { props[n] = (float)i; }
        public void SetTexture(string n, Texture t) { props[n] = t; }
        public void SetVector(string n, Vector4 v) { props[n] = v; }
        public bool HasProperty(string n) { return props.ContainsKey(n); }
        public void EnableKeyword(string k) { }
        public void DisableKeyword(string k) { }
    }
    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        public bool dynamic { get { return true; } }
        public int fontSize { get { return 14; } }
    }
    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Bounds bounds { get; set; }
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
        /// <summary>
        /// This method is empty, so bounds keeps whatever was assigned; Unity recomputes bounds
        /// from the vertices.
        /// </summary>
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
    }
}
