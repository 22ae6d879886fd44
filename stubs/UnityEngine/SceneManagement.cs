// Stand-in for the engine's scene management (UnityEngine.SceneManagement): scenes are the
// builders registered with EngineHost.RegisterScene.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }

        public bool isLoaded
        {
            get { return EngineHost.IsSceneLoaded(name); }
        }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            EngineHost.LoadScene(sceneName, mode == LoadSceneMode.Additive);
        }

        public static bool UnloadScene(string sceneName)
        {
            return EngineHost.UnloadScene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            // Only the name is set here; Unity's Scene also carries a build index and path.
            return new Scene { name = EngineHost.ActiveSceneName };
        }
    }
}
