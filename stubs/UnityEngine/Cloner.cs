// Stand-in for the engine's cloning of GameObjects (Object.Instantiate): the hierarchy is copied
// with fresh components; public fields are copied and references into the copied hierarchy remapped.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<object, object>();
            GameObject clone = CloneTree(original, null, map);
            clone.m_name = original.m_name + "(Clone)";
            Func<object, object> remap = o => o != null && map.TryGetValue(o, out object m) ? m : o;
            foreach (KeyValuePair<object, object> pair in map)
                if (pair.Key is Component c) ((Component)pair.Value).CopyFrom(c, remap);
            return clone;
        }

        static GameObject CloneTree(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(original.m_name, false);
            map[original] = go;
            go.activeSelfValue = original.activeSelfValue;
            if (parent != null) go.transform.SetParent(parent);
            map[original.transform] = go.transform;
            foreach (Component c in original.components)
                if (!(c is Transform) && !c.destroyed) map[c] = go.AddComponent(c.GetType());
            foreach (Transform child in original.transform.children) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        /// <summary>Copies the public instance fields of a script, as the engine serializes them.</summary>
        internal static void CopyFields(object from, object to, Func<object, object> remap)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || !Copyable(f.FieldType)) continue;
                    object value = f.GetValue(from);
                    if (value is Array a)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++) copy.SetValue(remap(copy.GetValue(i)), i);
                        value = copy;
                    }
                    f.SetValue(to, remap(value));
                }
            }
        }

        /// <summary>
        /// Only public fields of value, string, engine-object or one-dimensional array types are
        /// copied. Unity also serializes [SerializeField] private fields, List&lt;T&gt; fields and
        /// [Serializable] class fields.
        /// </summary>
        static bool Copyable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && Copyable(t.GetElementType());
            return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t);
        }
    }
}
