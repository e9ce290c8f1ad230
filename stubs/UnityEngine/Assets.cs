// Stand-in for Unity's asset types (Texture, Texture2D, Sprite, Material, Mesh, TextAsset, AudioClip, AnimationClip, RuntimeAnimatorController) and AssetBundle over a folder (engine not rebuilt).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Texture : Object
    {
        [SerializeField] private int m_Width;
        [SerializeField] private int m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    public class Texture2D : Texture
    {
        internal Texture2D() { }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// The format and mipChain arguments are ignored here, unlike Unity, which keeps them on
        /// the texture.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

        /// <summary>
        /// The body is empty and no pixels are read, unlike Unity, which copies them from the
        /// active render texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        /// <summary>
        /// The body is empty, unlike Unity, which uploads the pending pixel changes to the GPU.
        /// </summary>
        public void Apply() { }

        // No pixels are drawn by the stand-in: an image-less JPEG stream (start and end markers only).
        public byte[] EncodeToJPG(int quality) { return new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }; }

        public byte[] EncodeToJPG() { return EncodeToJPG(75); }

        // Likewise an image-less PNG stream (the signature only).
        public byte[] EncodeToPNG() { return new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }; }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }

        public int depth;

        internal RenderTexture() { }

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }
    }

    public class Sprite : Object
    {
        [SerializeField] private Texture2D m_Texture;
        [SerializeField] private Rect m_Rect;

        public Texture2D texture { get { return m_Texture; } }
        public Rect rect { get { return m_Rect; } }

        /// <summary>
        /// The pivot argument is ignored here, unlike Unity, which keeps it on the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite s = new Sprite();
            s.m_Texture = texture;
            s.m_Rect = rect;
            s.name = texture == null ? "" : texture.name;
            return s;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> _floats = new Dictionary<string, float>();

        public Texture mainTexture;
        public Color color = Color.white;

        internal Material() { }

        public Material(Material source)
        {
            name = source.name;
            mainTexture = source.mainTexture;
            color = source.color;
            foreach (KeyValuePair<string, float> kv in source._floats) _floats[kv.Key] = kv.Value;
        }

        public void SetFloat(string name, float value) { _floats[name] = value; }

        public float GetFloat(string name)
        {
            float v;
            return _floats.TryGetValue(name, out v) ? v : 0f;
        }

        /// <summary>
        /// This stub always gives true, unlike Unity, which checks whether the material's shader
        /// has the property.
        /// </summary>
        public bool HasProperty(string name) { return true; }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
    }

    public class TextAsset : Object
    {
        private byte[] _bytes;

        public TextAsset() : this("") { }

        public TextAsset(string text) { _bytes = Encoding.UTF8.GetBytes(text ?? ""); }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            _bytes = bytes;
        }

        public byte[] bytes { get { return _bytes; } }

        public string text
        {
            get
            {
                int skip = _bytes.Length >= 3 && _bytes[0] == 0xEF && _bytes[1] == 0xBB && _bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(_bytes, skip, _bytes.Length - skip);
            }
        }

        public override string ToString() { return text; }
    }

    public sealed class AudioClip : Object
    {
        [SerializeField] private float m_Length = 0f;

        public float length { get { return m_Length; } }
    }

    public sealed class AnimationClip : Object
    {
        [SerializeField] private float m_Length = 0f;

        public float length { get { return m_Length; } }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    // ---------------- AssetBundle over a folder ----------------

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
        public Object[] allAssets { get { return asset == null ? new Object[0] : new Object[] { asset }; } }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> _deps = new Dictionary<string, string[]>();

        internal AssetBundleManifest() { }

        internal static AssetBundleManifest Parse(string json)
        {
            AssetBundleManifest m = new AssetBundleManifest();
            m.name = "AssetBundleManifest";
            Dictionary<string, string[]> d = JsonSerializer.Deserialize<Dictionary<string, string[]>>(json);
            if (d != null)
            {
                foreach (KeyValuePair<string, string[]> kv in d) m._deps[kv.Key] = kv.Value ?? new string[0];
            }
            return m;
        }

        public string[] GetAllAssetBundles()
        {
            return new List<string>(_deps.Keys).ToArray();
        }

        public string[] GetDirectDependencies(string assetBundleName)
        {
            string[] deps;
            return _deps.TryGetValue(assetBundleName, out deps) ? (string[])deps.Clone() : new string[0];
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> result = new List<string>();
            Stack<string> todo = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (todo.Count > 0)
            {
                string d = todo.Pop();
                if (d == assetBundleName || result.Contains(d)) continue;
                result.Add(d);
                foreach (string dd in GetDirectDependencies(d)) todo.Push(dd);
            }
            return result.ToArray();
        }
    }

    /// <summary>A bundle is a folder; WWW hands it over as a zip of that folder.</summary>
    public class AssetBundle : Object
    {
        private readonly List<KeyValuePair<string, byte[]>> _files = new List<KeyValuePair<string, byte[]>>();
        private readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

        private AssetBundle() { }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (binary == null || binary.Length < 4 || binary[0] != (byte)'P' || binary[1] != (byte)'K')
            {
                Debug.LogError("AssetBundle.LoadFromMemory: data is not a bundle (a zip of the bundle folder)");
                return null;
            }
            AssetBundle bundle = new AssetBundle();
            using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    using (Stream s = e.Open())
                    using (MemoryStream ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        bundle._files.Add(new KeyValuePair<string, byte[]>(e.FullName.Replace('\\', '/'), ms.ToArray()));
                    }
                }
            }
            return bundle;
        }

        /// <summary>
        /// The bundle is loaded synchronously and the request is already done on return, unlike
        /// Unity, where the request completes on a later frame.
        /// </summary>
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest();
            r.assetBundle = LoadFromMemory(binary);
            r.isDone = true;
            return r;
        }

        public static AssetBundle LoadFromFile(string path)
        {
            WWW www = new WWW(path);
            return www.error == null ? LoadFromMemory(www.bytes) : null;
        }

        public string[] GetAllAssetNames()
        {
            string[] names = new string[_files.Count];
            for (int i = 0; i < names.Length; i++) names[i] = _files[i].Key.ToLowerInvariant();
            return names;
        }

        private static string NoExt(string p)
        {
            int slash = p.LastIndexOf('/');
            int dot = p.LastIndexOf('.');
            return dot > slash ? p.Substring(0, dot) : p;
        }

        private static string LastSegment(string p)
        {
            int slash = p.LastIndexOf('/');
            return slash < 0 ? p : p.Substring(slash + 1);
        }

        // Matches a file by path or file name, with or without extension, ignoring case.
        private int FindFile(string name)
        {
            string n = name.Replace('\\', '/').ToLowerInvariant();
            for (int pass = 0; pass < 2; pass++)
            {
                for (int i = 0; i < _files.Count; i++)
                {
                    string f = _files[i].Key.ToLowerInvariant();
                    if (pass == 0 ? (f == n || NoExt(f) == n) : (LastSegment(f) == LastSegment(n) || NoExt(LastSegment(f)) == LastSegment(n)
                        || NoExt(LastSegment(f)) == NoExt(LastSegment(n))))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        public Object LoadAsset(string name, Type type)
        {
            if (_destroyed) return null;
            if (name == null) throw new ArgumentNullException("name");
            int file = FindFile(name);
            string key = (file >= 0 ? _files[file].Key : NoExt(LastSegment(name))).ToLowerInvariant();
            string assetName = NoExt(LastSegment(file >= 0 ? _files[file].Key : name.Replace('\\', '/')));
            Object cached;
            if (typeof(AssetBundleManifest).IsAssignableFrom(type) || (name == "AssetBundleManifest" && type.IsAssignableFrom(typeof(AssetBundleManifest))))
            {
                if (file < 0) return null;
                if (!_loaded.TryGetValue("manifest:" + key, out cached))
                {
                    cached = AssetBundleManifest.Parse(Encoding.UTF8.GetString(_files[file].Value));
                    _loaded["manifest:" + key] = cached;
                }
                return cached;
            }
            if (file >= 0 && key.EndsWith(".asset") && (type == typeof(Object) || typeof(ScriptableObject).IsAssignableFrom(type)))
            {
                if (!_loaded.TryGetValue("so:" + key, out cached))
                {
                    cached = SerializedAsset.Read(Encoding.UTF8.GetString(_files[file].Value), assetName);
                    _loaded["so:" + key] = cached;
                }
                if (cached != null) return cached;
            }
            // Any matched file loads as a TextAsset of its raw bytes, whatever its content, unlike
            // Unity, which gives a TextAsset only for assets imported as text.
            if (file >= 0 && type.IsAssignableFrom(typeof(TextAsset)))
            {
                if (!_loaded.TryGetValue("text:" + key, out cached))
                {
                    cached = new TextAsset(assetName, _files[file].Value);
                    _loaded["text:" + key] = cached;
                }
                return cached;
            }
            if (typeof(TextAsset).IsAssignableFrom(type)) return null;
            // When no file matches, an object from Engine.NewPlaceholder is still cached and
            // returned for these types, unlike Unity, which returns null for an asset the bundle
            // lacks.
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (!_loaded.TryGetValue("prefab:" + key, out cached))
                {
                    cached = Engine.NewPlaceholder(assetName, true);
                    _loaded["prefab:" + key] = cached;
                }
                GameObject prefab = (GameObject)cached;
                if (!typeof(Component).IsAssignableFrom(type)) return prefab;
                return prefab.GetComponent(type);
            }
            if (type.IsAbstract) return null;
            // Any other concrete type gets an empty instance even when no file matches, unlike
            // Unity, which returns null.
            if (!_loaded.TryGetValue(type.FullName + ":" + key, out cached))
            {
                cached = (Object)Activator.CreateInstance(type, true);
                cached.name = assetName;
                _loaded[type.FullName + ":" + key] = cached;
            }
            return cached;
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }

        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }

        /// <summary>
        /// This call is also synchronous: the request is done and holds its asset on return, unlike
        /// Unity, where it completes later.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r.asset = LoadAsset(name, type);
            r.isDone = true;
            return r;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in _loaded.Values) Engine.DestroyNow(o);
            }
            _loaded.Clear();
            _destroyed = true;
        }
    }
}

namespace UnityEngine
{
    // A ScriptableObject asset: JSON {"m_Script": "<class name>", <serialized fields>...}.
    internal static class SerializedAsset
    {
        internal static Object Read(string json, string assetName)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                JsonElement script;
                if (!doc.RootElement.TryGetProperty("m_Script", out script)) return null;
                Type type = null;
                foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = asm.GetType(script.GetString());
                    if (type != null) break;
                }
                if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type)) return null;
                ScriptableObject so = ScriptableObject.CreateInstance(type);
                so.name = assetName;
                Fill(so, doc.RootElement);
                return so;
            }
        }

        private static void Fill(object target, JsonElement obj)
        {
            foreach (System.Reflection.FieldInfo f in target.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                if (!f.IsPublic && f.GetCustomAttributes(typeof(SerializeField), true).Length == 0) continue;
                JsonElement v;
                if (obj.TryGetProperty(f.Name, out v)) f.SetValue(target, Value(f.FieldType, v));
            }
        }

        private static object Value(Type t, JsonElement v)
        {
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.ToString();
            if (t == typeof(bool)) return v.ValueKind == JsonValueKind.True;
            if (t.IsEnum) return Enum.ToObject(t, v.GetInt64());
            if (t.IsPrimitive) return Convert.ChangeType(v.GetDouble(), t, System.Globalization.CultureInfo.InvariantCulture);
            if (t.IsArray)
            {
                Array a = Array.CreateInstance(t.GetElementType(), v.GetArrayLength());
                int i = 0;
                foreach (JsonElement e in v.EnumerateArray()) a.SetValue(Value(t.GetElementType(), e), i++);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                System.Collections.IList l = (System.Collections.IList)Activator.CreateInstance(t);
                foreach (JsonElement e in v.EnumerateArray()) l.Add(Value(t.GetGenericArguments()[0], e));
                return l;
            }
            object o = Activator.CreateInstance(t, true);
            Fill(o, v);
            return o;
        }
    }
}
