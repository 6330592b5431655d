// Stand-in for the engine's Resources: assets are read from plain files under Resources.RootPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// &lt;path&gt;.prefab: a GameObject layout (see Prefab); .bytes: a TextAsset; .mat: a Material;
    /// .wav: an AudioClip; .sprite: a Sprite; .sheet: a sprite sheet whose first line is its number
    /// of sprites N (named &lt;file&gt;_0 .. &lt;file&gt;_N-1). Placeholders may be empty; the asset's
    /// name is the file's name. A missing file gives null (LoadAll: an empty array).
    /// </summary>
    public static class Resources
    {
        public static string RootPath = "Resources";

        static readonly string[] AnyKind = { ".prefab", ".bytes", ".mat", ".wav", ".sprite", ".sheet" };
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly Dictionary<string, Sprite[]> sheets = new Dictionary<string, Sprite[]>();

        internal static void ClearCache() { cache.Clear(); sheets.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (string ext in Kinds(systemTypeInstance))
            {
                Object asset = ext == ".sheet" ? LoadSheet(path).FirstOrDefault() : LoadFile(path, ext);
                if (asset != null && systemTypeInstance.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }

        /// <summary>
        /// The asset is loaded before the request is returned, unlike Unity, where a
        /// ResourceRequest finishes its load over later frames.
        /// </summary>
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest { asset = Load(path) }; }

        /// <summary>The assets of a file, or of every file in a folder (and its subfolders), of type T.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            var found = new List<Object>();
            string full = FullPath(path);
            if (Directory.Exists(full))
            {
                string rel = path.Trim('/');
                foreach (string file in Directory.GetFiles(full, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    string inner = file.Substring(full.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                    string asset = rel + "/" + inner.Substring(0, inner.Length - Path.GetExtension(inner).Length);
                    AddAll(asset, Path.GetExtension(file), found);
                }
            }
            else
            {
                foreach (string ext in AnyKind) AddAll(path, ext, found);
            }
            return found.OfType<T>().ToArray();
        }

        static void AddAll(string path, string ext, List<Object> found)
        {
            if (ext == ".sheet") found.AddRange(LoadSheet(path));
            else if (AnyKind.Contains(ext) && LoadFile(path, ext) is Object asset) found.Add(asset);
        }

        static IEnumerable<string> Kinds(Type type)
        {
            if (type == typeof(GameObject)) return new[] { ".prefab" };
            if (type == typeof(TextAsset)) return new[] { ".bytes" };
            if (type == typeof(Material)) return new[] { ".mat" };
            if (type == typeof(AudioClip)) return new[] { ".wav" };
            if (type == typeof(Sprite)) return new[] { ".sprite", ".sheet" };
            return AnyKind;
        }

        static string FullPath(string path)
        {
            return Path.Combine(RootPath, path.Trim('/').Replace('/', Path.DirectorySeparatorChar));
        }

        static Object LoadFile(string path, string ext)
        {
            string key = path.Trim('/') + ext;
            if (cache.TryGetValue(key, out Object cached) && cached != null) return cached;
            string file = FullPath(path) + ext;
            if (!File.Exists(file)) return null;
            Object asset;
            switch (ext)
            {
                case ".prefab": asset = Prefab.Read(file); break;
                case ".bytes": asset = new TextAsset(File.ReadAllBytes(file)); break;
                // The file's contents are not read for materials, clips and sprites: each gets a
                // fresh default object, whereas Unity loads the asset's own data.
                case ".mat": asset = new Material(); break;
                case ".wav": asset = new AudioClip(); break;
                default: asset = new Sprite(); break;
            }
            asset.name = Path.GetFileNameWithoutExtension(file);
            cache[key] = asset;
            return asset;
        }

        static Sprite[] LoadSheet(string path)
        {
            string key = path.Trim('/');
            if (sheets.TryGetValue(key, out Sprite[] cached)) return cached;
            string file = FullPath(path) + ".sheet";
            if (!File.Exists(file)) return new Sprite[0];
            string first = File.ReadLines(file).FirstOrDefault() ?? "";
            int.TryParse(first.Trim(), out int count);
            string stem = Path.GetFileNameWithoutExtension(file);
            var sprites = new Sprite[Math.Max(0, count)];
            for (int i = 0; i < sprites.Length; i++) sprites[i] = new Sprite { name = stem + "_" + i };
            sheets[key] = sprites;
            return sprites;
        }
    }
}
