// Stand-in for the Unity engine's UI and scene modules (UnityEngine.UI,
// UnityEngine.SceneManagement), which no registry serves: the widgets that the game's scripts set.
// Nothing is drawn.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Slider : Component { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Imported by GUIButtons; nothing in it is called.</summary>
    public static class SceneManager { }
}
