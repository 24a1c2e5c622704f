// Stand-in for the Unity engine: UnityEngine.UI, UnityEngine.SceneManagement and UnityEngine.Windows.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Component
    {
        public float fillAmount = 1f;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// Scenes are not written: loading one records its name.
    /// </summary>
    public static class SceneManager
    {
        static Scene active;

        public static void LoadScene(string sceneName) => active = new Scene { name = sceneName };
        public static Scene GetActiveScene() => active;
    }
}

namespace UnityEngine.Windows
{
    /// <summary>
    /// Empty: BallMouse imports this namespace and calls nothing in it.
    /// </summary>
    public static class Placeholder
    {
    }
}
