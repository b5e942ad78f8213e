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
        private static float realOffset;

        /// <summary>Real seconds since start; game frames run faster than real time here, so it never lags behind unscaled game time.</summary>
        public static float realtimeSinceStartup { get { return System.Math.Max((float)clock.Elapsed.TotalSeconds + realOffset, unscaledTime); } }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        internal static void Advance(float step)
        {
            frameCount++;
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
            realOffset = -(float)clock.Elapsed.TotalSeconds;
        }
    }
}
