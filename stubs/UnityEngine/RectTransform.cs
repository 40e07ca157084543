// Stand-in for the Unity engine's RectTransform, the transform of UI objects.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
    }
}
