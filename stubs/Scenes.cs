// A stand-in for the Unity engine.
namespace Unity.VisualScripting { }

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> buildSettings = new();

        public static void LoadScene(string sceneName)
        {
            var build = buildSettings[sceneName];
            // Loads at once, while Unity waits for the next frame.
            GameObject.scene.Clear();
            build();
        }
    }
}
