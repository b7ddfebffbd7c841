// Stand-in for Unity's UI (UnityEngine.UI): the Text and Slider values the scripts set, read by
// the host as what the player sees.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
