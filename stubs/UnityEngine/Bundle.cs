// Stand-in for the engine's AssetBundle: a bundle file is a plain text list of the sprites it holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Each line of the file is `name` (one sprite), `name N` (N sprites name_0 .. name_N-1) or
    /// `name N W` (the same with the number padded to W digits, e.g. `GMSYS3 40 4` holds
    /// GMSYS3_0000 .. GMSYS3_0039). An empty file holds nothing; a missing file gives null.
    /// </summary>
    public sealed class AssetBundle : Object
    {
        static readonly HashSet<string> open = new HashSet<string>(StringComparer.Ordinal);

        readonly string path;
        readonly List<string> names = new List<string>();
        readonly Dictionary<string, int> index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<int, Sprite> made = new Dictionary<int, Sprite>();

        AssetBundle(string path) { this.path = path; }

        internal static void Clear() { open.Clear(); }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            string full = Path.GetFullPath(path);
            if (open.Contains(full))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            var bundle = new AssetBundle(full) { name = Path.GetFileName(path) };
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0) continue;
                if (f.Length == 1) { bundle.Add(f[0]); continue; }
                int count = int.Parse(f[1]);
                string format = f.Length > 2 ? "D" + f[2] : "D";
                for (int i = 0; i < count; i++) bundle.Add(f[0] + "_" + i.ToString(format));
            }
            open.Add(full);
            return bundle;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            // This stub loads at once, so the request already holds the bundle when it returns,
            // unlike Unity, where the load goes on in the background over later frames.
            return new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) };
        }

        void Add(string assetName)
        {
            if (!index.ContainsKey(assetName)) index[assetName] = names.Count;
            names.Add(assetName);
        }

        Sprite SpriteAt(int i)
        {
            if (!made.TryGetValue(i, out Sprite s)) made[i] = s = new Sprite { name = names[i] };
            return s;
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        Object LoadAsset(string name, Type type)
        {
            // Only sprites live in a bundle here, so asking for a type a Sprite can't be given as
            // (a texture, say) gives null, while Unity bundles can also hold and return textures
            // and other assets.
            if (name == null || !type.IsAssignableFrom(typeof(Sprite)) || !index.TryGetValue(name, out int i)) return null;
            return SpriteAt(i);
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
        {
            Object asset = LoadAsset(name, typeof(T));
            return new AssetBundleRequest { asset = asset, allAssets = asset == null ? new Object[0] : new[] { asset } };
        }

        public T[] LoadAllAssets<T>() where T : Object { return LoadAll(typeof(T)).Cast<T>().ToArray(); }

        Object[] LoadAll(Type type)
        {
            if (!type.IsAssignableFrom(typeof(Sprite))) return new Object[0];
            return Enumerable.Range(0, names.Count).Select(i => (Object)SpriteAt(i)).ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            Object[] all = LoadAll(type);
            return new AssetBundleRequest { asset = all.FirstOrDefault(), allAssets = all };
        }

        /// <summary>Releases the bundle; with true its loaded sprites are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            open.Remove(path);
            if (unloadAllLoadedObjects)
                foreach (Sprite s in made.Values) s.destroyed = true;
            destroyed = true;
        }
    }
}
