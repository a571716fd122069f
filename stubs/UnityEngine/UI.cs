// Stand-in for Unity's UI components (UnityEngine.UI): the fields the scripts read and write, no drawing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
    }

    public class Image : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Button : Component
    {
    }
}
