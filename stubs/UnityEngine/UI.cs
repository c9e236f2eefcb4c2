// A stand-in of the Unity engine, not the engine: the namespaces that the scripts import.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager // imported, and nothing of it used
    {
    }
}
