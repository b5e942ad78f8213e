// Stand-in for Unity's UnityEngine.SceneManagement (engine not available here): a load destroys what
// is not DontDestroyOnLoad at the end of the frame, prints the load, then raises sceneLoaded
// (which the host answers by building the scene) and activeSceneChanged.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal int handleValue;
        internal string sceneName;
        internal int index;

        public string name { get { return sceneName; } }
        public int buildIndex { get { return index; } }
        public int handle { get { return handleValue; } }
        public bool isLoaded { get { return handleValue != 0; } }
        public string path { get { return "Assets/Scenes/" + sceneName + ".unity"; } }
        public int rootCount { get { return GetRootGameObjects().Length; } }

        public bool IsValid() { return handleValue != 0; }

        public GameObject[] GetRootGameObjects()
        {
            int h = handleValue;
            return GameObject.All.Where(g => !g.destroyed && g.transform.parent == null && g.SceneHandle == h).ToArray();
        }

        public static bool operator ==(Scene a, Scene b) { return a.handleValue == b.handleValue; }
        public static bool operator !=(Scene a, Scene b) { return a.handleValue != b.handleValue; }
        public override bool Equals(object obj) { return obj is Scene s && s == this; }
        public override int GetHashCode() { return handleValue; }
    }

    public static class SceneManager
    {
        internal const int DontDestroyHandle = -1;
        private static int nextHandle = 1;
        private static Scene active = new Scene { handleValue = 0, sceneName = string.Empty, index = -1 };
        private static readonly List<(string name, AsyncOperation op)> pending = new List<(string, AsyncOperation)>();

        /// <summary>The scenes in build order (index 0 first): the host sets them.</summary>
        public static string[] BuildScenes = new string[0];

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        /// <summary>
        /// Counts at most the one active scene, unlike Unity, which counts every loaded scene.
        /// </summary>
        public static int sceneCount { get { return active.isLoaded ? 1 : 0; } }
        public static int sceneCountInBuildSettings { get { return BuildScenes.Length; } }

        internal static int ActiveHandle { get { return active.handleValue; } }

        internal static Scene SceneOf(int handle)
        {
            if (handle == active.handleValue)
                return active;
            return handle == DontDestroyHandle ? new Scene { handleValue = DontDestroyHandle, sceneName = "DontDestroyOnLoad", index = -1 } : default(Scene);
        }

        public static Scene GetActiveScene() { return active; }

        /// <summary>
        /// The index is ignored and the active scene always comes back, where Unity throws for an
        /// index outside the loaded scenes.
        /// </summary>
        public static Scene GetSceneAt(int index) { return active; }

        public static Scene GetSceneByName(string name) { return active.name == name ? active : default(Scene); }

        /// <summary>
        /// Nothing is switched here: only the scene that is already active gives true, while Unity
        /// makes any loaded scene active.
        /// </summary>
        public static bool SetActiveScene(Scene scene) { return scene == active; }

        public static void LoadScene(int sceneBuildIndex) { LoadScene(NameOf(sceneBuildIndex)); }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadScene(NameOf(sceneBuildIndex), mode); }

        public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadSceneAsync(sceneName, mode); }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameOf(sceneBuildIndex)); }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }

        /// <summary>
        /// The mode is ignored and every load replaces the scene, as Single does in Unity. Any name
        /// loads, with buildIndex -1 when it is not in BuildScenes.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            pending.Add((sceneName, op));
            return op;
        }

        /// <summary>
        /// Completes at once without unloading anything, unlike Unity, which removes the scene.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName) { var op = new AsyncOperation(); op.Complete(); return op; }

        private static string NameOf(int index)
        {
            if (index < 0 || index >= BuildScenes.Length)
                throw new ArgumentException("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings");
            return BuildScenes[index];
        }

        internal static void ProcessPending()
        {
            while (pending.Count > 0)
            {
                var (name, op) = pending[0];
                if (!op.allowSceneActivation)
                    return;
                pending.RemoveAt(0);
                Load(name);
                op.Complete();
            }
        }

        private static void Load(string name)
        {
            Scene old = active;
            foreach (GameObject go in GameObject.All.ToArray())
                if (!go.destroyed && go.transform.parent == null && go.SceneHandle != DontDestroyHandle)
                    go.DestroyNow();
            if (old.isLoaded)
                sceneUnloaded?.Invoke(old);
            active = new Scene { handleValue = nextHandle++, sceneName = name, index = Array.IndexOf(BuildScenes, name) };
            Time.LevelLoaded();
            Console.WriteLine("== scene " + name + " ==");
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
            activeSceneChanged?.Invoke(old, active);
        }

        internal static void Reset()
        {
            pending.Clear();
            active = new Scene { handleValue = 0, sceneName = string.Empty, index = -1 };
        }
    }
}
