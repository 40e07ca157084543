// Stand-in for the Unity engine's Time, moved on by EngineHost's frame loop.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }
}
