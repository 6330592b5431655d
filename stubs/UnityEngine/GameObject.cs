// Stand-in for the engine's GameObject: components, activity, scene membership, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        /// <summary>A prefab loaded by Resources: never live, gets no messages.</summary>
        internal bool isTemplate;
        /// <summary>The scene of a root object (children follow their root).</summary>
        internal string sceneName;
        /// <summary>OnDestroy has begun for this object.</summary>
        internal bool dying;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool template)
        {
            m_name = name ?? "";
            isTemplate = template;
            var t = new Transform();
            t.go = this;
            components.Add(t);
            if (!template)
            {
                sceneName = Engine.CurrentScene;
                Engine.Objects.Add(this);
            }
        }

        public Transform transform { get { return (Transform)components[0]; } }

        public bool activeSelf { get { return activeSelfValue; } }

        public bool activeInHierarchy
        {
            get
            {
                if (isTemplate || destroyed || !activeSelfValue) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public SceneManagement.Scene scene { get { return new SceneManagement.Scene(transform.root.gameObject.sceneName); } }

        /// <summary>
        /// No OnEnable or OnDisable is sent, unlike Unity. Activating only awakes scripts that have
        /// not yet awoken, and deactivating stops coroutines throughout the tree.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            if (value) Engine.AwakeTree(this);
            else Engine.StopCoroutinesInTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour b && !isTemplate) Engine.Behaviours.Add(b);
            Engine.AwakeIfReady(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        /// <summary>Components of this object and all its descendants, depth first.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.components)
                if (c is T t && !c.destroyed) found.Add(t);
            foreach (Transform child in go.transform.children) Collect(child.gameObject, includeInactive, found);
        }

        /// <summary>The first active live object with that name, or null.</summary>
        public static GameObject Find(string name)
        {
            // Names are compared whole, so a name containing '/' is not read as a hierarchy path
            // the way Unity's Find reads it.
            foreach (GameObject go in Engine.Objects)
                if (!go.destroyed && go.m_name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        internal override Object NameHolder { get { return (object)go == null ? this : go; } }

        public GameObject gameObject { get { return go; } }

        public Transform transform { get { return go.transform; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }

        /// <summary>Copies this component's state from the original when a GameObject is cloned.</summary>
        internal virtual void CopyFrom(Component original, Func<object, object> remap) { }
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 localEulerAngles { get; set; }

        public Transform parent { get { return parentT; } set { SetParent(value); } }

        public Transform root { get { return parentT == null ? this : parentT.root; } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// localPosition is kept, so the world position moves with the new parent. Unity's
        /// one-argument SetParent keeps the world position and adjusts localPosition instead.
        /// </summary>
        public void SetParent(Transform p)
        {
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
        }

        /// <summary>World position: the parents' positions added up (scale and rotation are left out).</summary>
        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.position + localPosition; }
            set { localPosition = parentT == null ? value : value - parentT.position; }
        }

        internal override void CopyFrom(Component original, Func<object, object> remap)
        {
            var t = (Transform)original;
            localPosition = t.localPosition;
            localScale = t.localScale;
            localEulerAngles = t.localEulerAngles;
        }
    }
}
