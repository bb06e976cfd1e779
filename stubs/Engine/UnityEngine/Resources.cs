// Stand-in for Unity's Resources and TextAsset (the engine is not rebuilt here): text assets are read from
// <Player.ResourcesRoot>/<path>.txt|.json|.bytes; a prefab no file holds is a blank placeholder GameObject (its
// <path>.view.json, where there is one, names the objects its fields hold and, under "+object", the scripts an object
// carries), a ScriptableObject asset is read from <path>.asset.json, and a sprite, texture, clip or material is a blank object of its type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_bytes;

        public TextAsset() : this("") { }

        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text); }

        internal TextAsset(byte[] bytes) { m_bytes = bytes; }

        public byte[] bytes { get { return m_bytes; } }

        public string text
        {
            get
            {
                int start = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, start, m_bytes.Length - start);
            }
        }

        public override string ToString() { return text; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly string[] textExtensions = { ".txt", ".json", ".bytes" };

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object o;
            if (cache.TryGetValue(key, out o) && o) return o;
            o = LoadNew(path, systemTypeInstance);
            if (o != null) cache[key] = o;
            return o;
        }

        static Object LoadNew(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type.IsAssignableFrom(typeof(TextAsset)))
                foreach (string ext in textExtensions)
                {
                    string file = Path.Combine(Player.ResourcesRoot, path + ext);
                    if (File.Exists(file))
                    {
                        TextAsset t = new TextAsset(File.ReadAllBytes(file));
                        t.name = name;
                        return t;
                    }
                }
            if (type == typeof(TextAsset)) return null;
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(name, false);
                go.placeholder = true;
                string viewFile = Path.Combine(Player.ResourcesRoot, path + ".view.json");
                if (File.Exists(viewFile))
                    go.view = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(viewFile));
                go.AddViewComponents();
                if (type == typeof(Object) || type == typeof(GameObject)) return go;
                return go.GetComponent(type);
            }
            // A ScriptableObject asset: its serialized fields, by name, from <path>.asset.json where there is one.
            string assetFile = Path.Combine(Player.ResourcesRoot, path + ".asset.json");
            if (typeof(ScriptableObject).IsAssignableFrom(type) && File.Exists(assetFile))
            {
                Object asset = (Object)System.Text.Json.JsonSerializer.Deserialize(File.ReadAllText(assetFile), type,
                    new System.Text.Json.JsonSerializerOptions() { IncludeFields = true });
                asset.name = name;
                return asset;
            }
            if (type.IsAbstract) return null;
            Object blank = (Object)Activator.CreateInstance(type, true);
            blank.name = name;
            return blank;
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            // The asset is loaded at once and the request is already done when returned, while
            // Unity's LoadAsync finishes on a later frame.
            r.asset = Load(path, type);
            r.progress = 1f;
            r.isDone = true;
            return r;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Nothing is unloaded here, and the cache keeps what it holds, unlike Unity, which
            // frees assets that nothing references.
            AsyncOperation op = new AsyncOperation();
            op.progress = 1f;
            op.isDone = true;
            return op;
        }
    }
}
