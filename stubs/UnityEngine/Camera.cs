// Stand-in for the Unity engine's Camera: its background colour only.
namespace UnityEngine
{
    public class Camera : Component
    {
        public Color backgroundColor;
    }
}
