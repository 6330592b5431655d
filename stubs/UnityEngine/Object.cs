// Stand-in for the engine's Object: names, the overloaded null test, Destroy, Instantiate, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal string m_name = "";
        /// <summary>Set once the object is destroyed; from then on it compares equal to null.</summary>
        internal bool destroyed;
        /// <summary>Destroy was called; the object goes at the end of the frame.</summary>
        internal bool pendingDestroy;

        /// <summary>The object that holds the name (a component shares its GameObject's name).</summary>
        internal virtual Object NameHolder { get { return this; } }

        public string name
        {
            get { return NameHolder.m_name; }
            set { NameHolder.m_name = value ?? ""; }
        }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>Destroys a GameObject, a component or an asset at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj) || obj.pendingDestroy) return;
            obj.pendingDestroy = true;
            Engine.QueueDestroy(obj);
        }

        /// <summary>Keeps the object's root GameObject when a scene is loaded in Single mode.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : target as GameObject;
            if (go != null) go.transform.root.gameObject.sceneName = Engine.DontDestroyScene;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        /// <summary>
        /// Clones a GameObject (with its children and fresh components), the GameObject of a
        /// component (giving back the clone's matching component), or an asset.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is Component comp)
            {
                GameObject copy = Instantiate(comp.gameObject);
                return copy.components[comp.gameObject.components.IndexOf(comp)];
            }
            if (original is GameObject go)
            {
                GameObject clone = null;
                Engine.RunHeld(() => clone = Cloner.Clone(go));
                return clone;
            }
            Object asset = (Object)original.MemberwiseClone();
            asset.m_name = original.m_name + "(Clone)";
            return asset;
        }

        /// <summary>The first live component of the type on an active object, or null.</summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.Objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }
    }
}
