// Stand-in for UnityEngine.SceneManagement (Unity engine, not rebuilt here). As in Unity, the load
// happens at the start of the next frame (Host.Frame).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Host.sceneToLoad = sceneName;
        }
    }
}
