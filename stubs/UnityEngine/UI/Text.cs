// Stand-in for Unity UI's Text: its string and colour, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }
}
