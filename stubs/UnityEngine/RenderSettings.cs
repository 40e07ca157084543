// Stand-in for the Unity engine's RenderSettings: the fog colour only, nothing rendered.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Color fogColor;
    }
}
