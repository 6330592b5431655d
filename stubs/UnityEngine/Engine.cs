// Stand-in for the engine's player loop: the host drives frames through this class; it sends the
// messages (Awake, Start, FixedUpdate, Update, OnGUI, OnDestroy, ...) by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const string DontDestroyScene = "DontDestroyOnLoad";

        /// <summary>Live GameObjects in creation order (prefab templates are not here).</summary>
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>Scripts on live GameObjects in creation order.</summary>
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static List<Component> pendingAwake = new List<Component>();
        static int holdDepth;

        /// <summary>The scene whose builder is running, or null.</summary>
        internal static string BuildingScene;
        /// <summary>The scene new objects go to outside a builder (the last one loaded Single).</summary>
        internal static string ActiveScene = "";
        internal static string CurrentScene { get { return BuildingScene ?? ActiveScene; } }

        /// <summary>Exceptions thrown by the game's messages and coroutines (each also written to stderr).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static int FrameCount { get { return Time.frameCount; } }

        /// <summary>Wipes every object, scene, coroutine, cached asset, PlayerPrefs cache, input and time.
        /// Registered scene builders and the configured paths stay.</summary>
        public static void Reset()
        {
            foreach (GameObject go in Objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            Objects.Clear();
            Behaviours.Clear();
            destroyQueue.Clear();
            pendingAwake = new List<Component>();
            holdDepth = 0;
            BuildingScene = null;
            ActiveScene = "";
            Exceptions.Clear();
            Coroutines.Clear();
            Resources.ClearCache();
            AssetBundle.Clear();
            PlayerPrefs.DropCache();
            Input.ClearAll();
            GUI.Clear();
            Time.Reset();
            Random.InitState(0);
            QualitySettings.vSyncCount = 1;
        }

        /// <summary>Runs one frame: Start, FixedUpdate, Update, coroutine steps, OnGUI, destroys.</summary>
        public static void Frame()
        {
            Time.Advance();
            foreach (MonoBehaviour b in Behaviours.ToArray())
            {
                if (b.started || !b.awoken || !Runs(b)) continue;
                b.started = true;
                if (Send(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
            }
            SendToStarted("FixedUpdate");
            SendToStarted("Update");
            Coroutines.StepAll();
            SendToStarted("OnGUI");
            GUI.Clear();
            ProcessDestroys();
        }

        /// <summary>Sends OnApplicationFocus(has) to every script on an active object.</summary>
        public static void Focus(bool has) { SendToAll("OnApplicationFocus", has); }

        static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && !b.pendingDestroy && b.enabled && !b.go.pendingDestroy && b.go.activeInHierarchy;
        }

        static void SendToStarted(string message)
        {
            foreach (MonoBehaviour b in Behaviours.ToArray())
                if (b.started && Runs(b)) Send(b, message);
        }

        static void SendToAll(string message, bool arg)
        {
            foreach (MonoBehaviour b in Behaviours.ToArray())
                if (b.awoken && !b.destroyed && b.go.activeInHierarchy) Send(b, message, arg);
        }

        /// <summary>A method of that name and parameter count, of any access, on the type or its bases.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(flags))
                    if (m.Name == name && m.GetParameters().Length == paramCount) { found = m; break; }
            methods[key] = found;
            return found;
        }

        /// <summary>Calls the message on the script if it has it; an exception is reported, not thrown.</summary>
        internal static object Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = FindMethod(b.GetType(), message, args.Length);
            if (m == null) return null;
            try { return m.Invoke(b, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Console.Error.WriteLine(e);
        }

        /// <summary>Runs create with Awake held back, then wakes what it made (as a scene load or Instantiate does).</summary>
        internal static void RunHeld(Action create)
        {
            List<Component> saved = pendingAwake;
            pendingAwake = new List<Component>();
            holdDepth++;
            List<Component> made;
            try { create(); }
            finally
            {
                holdDepth--;
                made = pendingAwake;
                pendingAwake = saved;
            }
            foreach (Component c in made) AwakeIfReady(c);
        }

        internal static void AwakeIfReady(Component c)
        {
            var b = c as MonoBehaviour;
            if (b == null || b.awoken || b.destroyed || !b.go.activeInHierarchy) return;
            if (holdDepth > 0) { if (!pendingAwake.Contains(b)) pendingAwake.Add(b); return; }
            b.awoken = true;
            Send(b, "Awake");
        }

        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) AwakeIfReady(c);
            foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
        }

        internal static void StopCoroutinesInTree(GameObject go)
        {
            foreach (Component c in go.components)
                if (c is MonoBehaviour b) Coroutines.Stop(b, null);
            foreach (Transform child in go.transform.children) StopCoroutinesInTree(child.gameObject);
        }

        internal static void QueueDestroy(Object o) { destroyQueue.Add(o); }

        internal static void ProcessDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                DestroyNow(o);
            }
        }

        /// <summary>Destroys at once, calling OnDestroy on scripts that were awoken.</summary>
        internal static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go) DestroyObject(go);
            else if (o is Transform) o.pendingDestroy = false;
            else if (o is Component c) DestroyComponent(c);
            else o.destroyed = true;
        }

        static void DestroyObject(GameObject go)
        {
            if (go.dying || go.destroyed) return;
            go.dying = true;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour b && b.awoken && !b.destroyed) Send(b, "OnDestroy");
            foreach (Transform child in go.transform.children.ToArray()) DestroyObject(child.gameObject);
            foreach (Component c in go.components) Forget(c);
            go.transform.SetParent(null);
            go.destroyed = true;
            Objects.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour b && b.awoken) Send(b, "OnDestroy");
            Forget(c);
            c.go.components.Remove(c);
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour b)
            {
                Coroutines.Stop(b, null);
                Behaviours.Remove(b);
            }
        }

        /// <summary>Destroys at once every live root object that matches (scene unload).</summary>
        internal static void DestroyRoots(Predicate<GameObject> match)
        {
            foreach (GameObject go in Objects.ToArray())
                if (!go.destroyed && go.transform.parent == null && match(go)) DestroyObject(go);
        }
    }
}
