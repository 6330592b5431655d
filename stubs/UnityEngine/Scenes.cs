// Stand-in for the engine's SceneManager: scenes are built by builders the host registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        readonly string sceneName;
        internal Scene(string name) { sceneName = name ?? ""; }
        public string name { get { return sceneName ?? ""; } }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        /// <summary>The host's builder for a scene: it creates the scene's objects and components.</summary>
        public static void Register(string name, Action builder) { builders[name] = builder; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        /// <summary>
        /// Builds the scene at once. Single first destroys every object not kept by DontDestroyOnLoad
        /// and makes the new scene the active one. Objects made while the builder runs (and in the
        /// Awake calls that follow it) belong to the scene.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (sceneName == null || !builders.TryGetValue(sceneName, out Action builder))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            if (mode == LoadSceneMode.Single)
            {
                Engine.DestroyRoots(go => go.sceneName != Engine.DontDestroyScene);
                Engine.ActiveScene = sceneName;
            }
            string outer = Engine.BuildingScene;
            Engine.BuildingScene = sceneName;
            try { Engine.RunHeld(builder); }
            finally { Engine.BuildingScene = outer; }
        }

        /// <summary>Destroys the scene's objects at once; the operation returned is done.</summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            Engine.DestroyRoots(go => go.sceneName == sceneName);
            return new AsyncOperation();
        }
    }
}
