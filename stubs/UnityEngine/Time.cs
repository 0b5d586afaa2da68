// Stand-in for the Unity engine's Time: the simulated clock that World advances each frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float realtimeSinceStartup { get; internal set; }

        public static float deltaTime { get; internal set; }
    }
}
