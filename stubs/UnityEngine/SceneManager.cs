// Stand-in of the Unity engine: SceneManager (the host builds each scene through Player.SceneBuilder).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal string sceneName;
        internal int index;
        internal int handle;
        public string name { get { return sceneName; } }
        public int buildIndex { get { return index; } }
        public string path { get { return "Assets/Scenes/" + sceneName + ".unity"; } }
        public bool isLoaded { get { return sceneName != null; } }
        public bool IsValid() { return sceneName != null; }
        public int rootCount { get { return GetRootGameObjects().Length; } }
        /// <summary>
        /// Returns every live root, from any scene and including roots kept across loads; Unity
        /// returns only this scene's roots.
        /// </summary>
        public GameObject[] GetRootGameObjects() { return Player.Roots.ToArray(); }
        public override bool Equals(object o) { return o is Scene s && s.handle == handle; }
        public override int GetHashCode() { return handle; }
        public static bool operator ==(Scene a, Scene b) { return a.handle == b.handle; }
        public static bool operator !=(Scene a, Scene b) { return a.handle != b.handle; }
    }

    public static class SceneManager
    {
        sealed class Request { public string name; public int index; public LoadSceneMode mode; public AsyncOperation op; public int frame; }
        static readonly List<Request> requests = new List<Request>();
        static Scene active;
        static int handles;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        /// <summary>
        /// Counts only the active scene and never additive ones; Unity counts every loaded scene.
        /// </summary>
        public static int sceneCount { get { return active.IsValid() ? 1 : 0; } }
        public static int sceneCountInBuildSettings { get { return Player.SceneNames.Count; } }
        public static Scene GetActiveScene() { return active; }
        /// <summary>
        /// Changes nothing and raises no activeSceneChanged; Unity makes the given scene the active
        /// one.
        /// </summary>
        public static bool SetActiveScene(Scene scene) { return scene.IsValid(); }
        public static Scene GetSceneByName(string name) { return active.name == name ? active : default(Scene); }
        public static Scene GetSceneAt(int index) { return active; }

        static Request Add(string name, int index, LoadSceneMode mode)
        {
            if (name == null) name = index >= 0 && index < Player.SceneNames.Count ? Player.SceneNames[index] : "Scene" + index;
            // An unknown name still loads, with build index -1; Unity logs an error and loads
            // nothing.
            if (index < 0) index = Player.SceneNames.IndexOf(name);
            Request r = new Request { name = name, index = index, mode = mode, op = new AsyncOperation(), frame = Time.frameCount };
            requests.Add(r);
            return r;
        }
        public static void LoadScene(string sceneName) { Add(sceneName, -1, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Add(sceneName, -1, mode); }
        public static void LoadScene(int sceneBuildIndex) { Add(null, sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { Add(null, sceneBuildIndex, mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Add(sceneName, -1, LoadSceneMode.Single).op; }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Add(sceneName, -1, mode).op; }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return Add(null, sceneBuildIndex, LoadSceneMode.Single).op; }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return Add(null, sceneBuildIndex, mode).op; }
        /// <summary>
        /// Completes at once, unloads nothing and raises no sceneUnloaded; Unity unloads the scene
        /// over later frames.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName) { AsyncOperation op = new AsyncOperation(); op.Complete(); return op; }

        // Called at the start of each frame: a load asked for in an earlier frame happens now
        // (an async one first reaches 0.9 and waits there while allowSceneActivation is false).
        internal static void Pump()
        {
            while (requests.Count > 0)
            {
                Request r = requests[0];
                if (r.frame >= Time.frameCount) return;
                if (!r.op.allowSceneActivation) { r.op.progressField = 0.9f; return; }
                requests.RemoveAt(0);
                Scene old = active;
                if (r.mode == LoadSceneMode.Single && old.IsValid()) sceneUnloaded?.Invoke(old);
                Scene next = new Scene { sceneName = r.name, index = r.index, handle = ++handles };
                if (r.mode == LoadSceneMode.Single) active = next;
                Player.BuildScene(r.name, r.mode == LoadSceneMode.Single);
                Time.LevelLoaded();
                sceneLoaded?.Invoke(next, r.mode);
                if (r.mode == LoadSceneMode.Single) activeSceneChanged?.Invoke(old, next);
                r.op.Complete();
            }
        }
        internal static void Reset() { requests.Clear(); active = default(Scene); sceneLoaded = null; sceneUnloaded = null; activeSceneChanged = null; }
    }
}
