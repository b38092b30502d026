// Stand-in for the Unity engine (UnityEngine.SceneManagement): one scene, loaded by the Player.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
