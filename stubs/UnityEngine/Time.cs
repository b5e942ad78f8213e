// Stand-in for Unity's UnityEngine.Time (engine not available here): game time advanced a fixed
// step a frame by the host, scaled by timeScale, and real time.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        private static float scale = 1f;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get { return time; } }
        public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static int frameCount { get; private set; }
        public static int captureFramerate { get; set; }
        private static float levelLoadTime;

        /// <summary>Real seconds since start: as in Unity, the frame's unscaled time and the real time spent since the frame began
        /// (at most its step: the host's frames are the clock, faster or slower than the wall's).</summary>
        public static float realtimeSinceStartup { get { return unscaledTime + System.Math.Min((float)clock.Elapsed.TotalSeconds, unscaledDeltaTime); } }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        internal static void Advance(float step)
        {
            frameCount++;
            clock.Restart();
            unscaledDeltaTime = step;
            unscaledTime += step;
            deltaTime = step * scale;
            time += deltaTime;
        }

        internal static void LevelLoaded() { levelLoadTime = time; }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = levelLoadTime = 0f;
            scale = 1f;
            clock.Restart();
        }
    }
}
