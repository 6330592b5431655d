// Stand-in for the engine's prefab assets: a prefab is read from a plain text layout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// One object per line, children indented 2 spaces more than their parent, each line
    /// `name: Component1, Component2` (component types by class name, from any loaded assembly).
    /// Blank lines and lines starting with # are skipped. The first line is the root. The result
    /// is an inactive template: Instantiate makes the live copy.
    /// </summary>
    internal static class Prefab
    {
        internal static GameObject Read(string file)
        {
            GameObject root = null;
            var stack = new List<GameObject>();
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.TrimEnd();
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                int depth = (line.Length - line.TrimStart(' ').Length) / 2;
                string text = line.Trim();
                int colon = text.IndexOf(':');
                string name = colon < 0 ? text : text.Substring(0, colon).Trim();
                if (root != null && (depth == 0 || depth > stack.Count)) { Debug.LogError(file + ": bad indentation at '" + text + "'"); continue; }
                var go = new GameObject(name, true);
                if (root == null) root = go;
                else go.transform.SetParent(stack[depth - 1].transform);
                if (stack.Count > depth) stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(go);
                if (colon < 0) continue;
                foreach (string part in text.Substring(colon + 1).Split(','))
                {
                    string typeName = part.Trim();
                    if (typeName.Length == 0) continue;
                    Type type = FindComponentType(typeName);
                    if (type == null) Debug.LogError(file + ": no component type '" + typeName + "'");
                    else go.AddComponent(type);
                }
            }
            return root;
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        static Type FindComponentType(string name)
        {
            if (types.TryGetValue(name, out Type found) && found != null) return found;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { all = e.Types; }
                foreach (Type t in all)
                    if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                        found = found ?? t;
            }
            types[name] = found;
            return found;
        }
    }
}
