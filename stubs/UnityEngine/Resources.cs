// Stand-in for Unity's UnityEngine.Resources and the asset types it returns (engine not available
// here): files of the Resources folder beside the program. Text files load as TextAsset, .json data
// files as the ScriptableObject asked for; art is missing, so art types load as blank placeholders.
// Paths are matched without regard to case, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly string content;

        public TextAsset() : this(string.Empty) { }

        public TextAsset(string text) { content = text; }

        public string text { get { return content; } }
        public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(content); } }

        public override string ToString() { return content; }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>The Resources folder: DEFENSE_RESOURCES if set, else the one beside the program.</summary>
        public static string Root
        {
            get { return Environment.GetEnvironmentVariable("DEFENSE_RESOURCES") ?? Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = FindFile(path);
            if (file == null)
                return IsArt(systemTypeInstance) ? Placeholder(systemTypeInstance, path) : null;
            string key = file + "|" + systemTypeInstance.FullName;
            if (loaded.TryGetValue(key, out Object cached) && cached != null)
                return cached;
            // an asset already loaded under its own type is the same asset to a field of a base type
            cached = loaded.Where(e => e.Key.StartsWith(file + "|", StringComparison.Ordinal)).Select(e => e.Value)
                .FirstOrDefault(o => o != null && systemTypeInstance.IsInstanceOfType(o));
            if (cached != null)
                return cached;
            Object result = LoadFile(file, systemTypeInstance, key);
            if (result != null)
            {
                result.name = Path.GetFileNameWithoutExtension(file);
                loaded[key] = result;
            }
            return result;
        }

        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir))
            {
                Object single = Load(path, systemTypeInstance);
                return single == null ? new Object[0] : new[] { single };
            }
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => Load(Path.ChangeExtension(Path.GetRelativePath(Root, f), null).Replace('\\', '/'), systemTypeInstance))
                .Where(o => o != null && systemTypeInstance.IsInstanceOfType(o)).ToArray();
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.Find(typeof(T), true).Cast<T>().ToArray(); }

        /// <summary>
        /// Does nothing, so later loads hand out the cached asset again; Unity frees it.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Complete(); return op; }

        private static string FindFile(string path)
        {
            string full = Path.Combine(Root, path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir))
                return null;
            string stem = Path.GetFileName(full);
            var caseless = new EnumerationOptions { MatchCasing = MatchCasing.CaseInsensitive };
            return Directory.GetFiles(dir, stem + ".*", caseless).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
        }

        private static Object LoadFile(string file, Type type, string key)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (typeof(ScriptableObject).IsAssignableFrom(type) && type != typeof(ScriptableObject) && ext == ".json")
            {
                ScriptableObject asset = ScriptableObject.CreateInstance(type);
                asset.name = Path.GetFileNameWithoutExtension(file);
                loaded[key] = asset;
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
                return asset;
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = Prefab.Build(File.ReadAllText(file));
                return type == typeof(GameObject) ? prefab : prefab.GetComponent(type);
            }
            if (type.IsAssignableFrom(typeof(TextAsset)))
                return new TextAsset(File.ReadAllText(file));
            if (IsArt(type))
                return Placeholder(type, file);
            return null;
        }

        private static bool IsArt(Type type)
        {
            return typeof(Sprite).IsAssignableFrom(type) || typeof(Texture).IsAssignableFrom(type) || typeof(AudioClip).IsAssignableFrom(type)
                || typeof(Material).IsAssignableFrom(type) || typeof(Font).IsAssignableFrom(type);
        }

        private static Object Placeholder(Type type, string path)
        {
            var art = (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type, true);
            art.name = Path.GetFileNameWithoutExtension(path);
            if (art is Sprite sprite)
                sprite.texture = new Texture2D { name = art.name };
            return art;
        }
    }

    /// <summary>Art is missing here: each of these is a blank placeholder with a name.</summary>
    public class Sprite : Object
    {
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Texture2D texture { get; set; }
        public Vector2 pivot { get; set; }
        public Rect textureRect { get { return rect; } }
        /// <summary>
        /// Uses the rect size as is, one pixel per unit; Unity divides by pixelsPerUnit, 100 by
        /// default.
        /// </summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width, rect.height, 0)); } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture?.name }; }
        /// <summary>
        /// pixelsPerUnit is ignored.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot); }
    }

    public class Texture : Object
    {
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        private Color[] pixels = new Color[1];

        public Texture2D() { }

        public Texture2D(int width, int height) { Resize(width, height); }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

        public void Resize(int w, int h) { width = w; height = h; pixels = new Color[Math.Max(1, w * h)]; }

        public Color GetPixel(int x, int y) { return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }

        public void SetPixel(int x, int y, Color c) { pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)] = c; }

        public Color[] GetPixels() { return (Color[])pixels.Clone(); }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Color[] block = new Color[Math.Max(0, blockWidth * blockHeight)];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    block[j * blockWidth + i] = GetPixel(x + i, y + j);
            return block;
        }

        public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }

        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        /// <summary>
        /// Always an empty array, unlike Unity, which returns PNG-encoded bytes.
        /// </summary>
        public byte[] EncodeToPNG() { return new byte[0]; }

        /// <summary>
        /// Any non-empty data counts as a load and nothing is decoded or resized; Unity decodes the
        /// image, resizes the texture and returns false on data it cannot read.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get; set; }
        public int frequency { get; set; } = 44100;
        public int channels { get; set; } = 1;
    }

    public class Material : Object
    {
        public Material() { }
        public Material(Material source) { color = source.color; }
        public Material(Shader shader) { this.shader = shader; }
        public Color color { get; set; } = Color.white;
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        /// <summary>
        /// Any property name sets color, whereas Unity sets only the named property.
        /// </summary>
        public void SetColor(string property, Color value) { color = value; }
        public void SetFloat(string property, float value) { }
        public void SetTexture(string property, Texture value) { }
    }

    public class Shader : Object
    {
        public bool isSupported { get { return true; } }
        /// <summary>
        /// Never null: Unity returns null for a shader name it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Font : Object { }
}
