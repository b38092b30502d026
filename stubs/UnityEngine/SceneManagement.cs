// Stand-in for the Unity engine (UnityEngine.SceneManagement): one scene, loaded by the Player.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name => "Main";
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => default;
    }
}
