// Stand-in for the Unity engine's Light: its colour only.
namespace UnityEngine
{
    public class Light : Component
    {
        public Color color = Color.white;
    }
}
