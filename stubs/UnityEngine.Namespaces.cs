// Unity エンジンの代役（Unity ではない）。LoadScene はシーン名を記録するだけ
namespace UnityEngine.UI { }

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string requestedScene;

        /// <summary>
        /// Only records the name, unlike Unity, which loads the scene.
        /// </summary>
        public static void LoadScene(string sceneName) => requestedScene = sceneName;
    }
}
