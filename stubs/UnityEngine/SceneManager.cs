// Stand-in for Unity's scene loading (UnityEngine.SceneManagement). No scene file can be read
// here: a load raises sceneLoaded and the host builds the scene's objects in its handler.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal const string DontDestroyOnLoadScene = "DontDestroyOnLoad";
        internal static string loadingScene;
        static string activeScene = "";

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return new Scene { name = activeScene }; }

        /// <summary>Removes every object not kept with DontDestroyOnLoad, then loads sceneName as the active scene.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in PlayerLoop.objects.Where(o => o.scene != DontDestroyOnLoadScene).ToList())
                PlayerLoop.Kill(go);
            activeScene = sceneName;
            Load(sceneName, LoadSceneMode.Single);
        }

        public static void LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single) LoadScene(sceneName);
            else Load(sceneName, mode);
        }

        public static void UnloadSceneAsync(string sceneName)
        {
            foreach (GameObject go in PlayerLoop.objects.Where(o => o.scene == sceneName).ToList())
                PlayerLoop.Kill(go);
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            loadingScene = sceneName;
            try
            {
                sceneLoaded?.Invoke(new Scene { name = sceneName }, mode);
            }
            finally
            {
                loadingScene = null;
            }
        }

        internal static void Reset()
        {
            activeScene = "";
            loadingScene = null;
            sceneLoaded = null;
        }
    }
}
