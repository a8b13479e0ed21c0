// Stand-in for UnityEngine.SceneManagement: LoadScene takes effect at the end of the frame, when
// the host builds the named scene (Engine.SceneBuilder).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.PendingScene = sceneName; }
        public static Scene GetActiveScene() { return new Scene { name = Engine.ActiveScene }; }
    }
}
