// Stand-in for the Unity engine's SceneManager: scenes by build index, loaded by the engine at the start of the next frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Load(sceneBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            return new Scene{buildIndex=Engine.Active_Scene};
        }
    }
}
