// Stand-in for Unity UI's Image, shown or hidden through its GameObject; nothing drawn.
namespace UnityEngine.UI
{
    public class Image : Component
    {
    }
}
