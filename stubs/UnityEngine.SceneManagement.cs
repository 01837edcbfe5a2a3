/*
 * Stand-in for Unity's UnityEngine.SceneManagement: LoadScene records which scene the code asked
 * for, by name or build index; the player builds it.
 */
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene last asked for, a name (string) or a build index (int); null when none.</summary>
        public static object Requested;

        public static void LoadScene(string sceneName) { Requested = sceneName; }

        public static void LoadScene(int sceneBuildIndex) { Requested = sceneBuildIndex; }
    }
}
