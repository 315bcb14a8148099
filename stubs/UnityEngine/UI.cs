// Stand-in for the engine's built-in UI components that Plan and Wait use: Slider, Text, Image.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour { public float value; }
    public class Text : MonoBehaviour { public string text = ""; }
    public class Image : MonoBehaviour { public Sprite sprite; }
}
