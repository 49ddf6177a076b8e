// Stand-in for the Unity engine (UnityEngine.dll): Time, advanced by the engine a fixed step per frame (no wall clock).
namespace UnityEngine
{
    public static class Time
    {
        internal static double t, fixedT, real;
        internal static bool inFixed;
        static float dt, unscaledDt, scale = 1f;

        public static float time => (float)(inFixed ? fixedT : t);
        public static float deltaTime => inFixed ? fixedDeltaTime : dt;
        /// <summary>
        /// The raw scaled frame step with no smoothing. Unity smooths this value over recent
        /// frames.
        /// </summary>
        public static float smoothDeltaTime => dt;
        public static float unscaledDeltaTime => unscaledDt;
        public static float unscaledTime => (float)real;
        public static float realtimeSinceStartup => (float)real;
        public static float fixedTime => (float)fixedT;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get => scale; set => scale = value < 0f ? 0f : value; }
        public static int frameCount { get; private set; }

        internal static void Advance(float frame)
        {
            frameCount++;
            unscaledDt = frame;
            dt = frame * scale;
            t += dt;
            real += frame;
        }

        internal static void Reset()
        {
            t = fixedT = real = 0;
            dt = unscaledDt = 0f;
            scale = 1f;
            fixedDeltaTime = 0.02f;
            frameCount = 0;
            inFixed = false;
        }
    }
}
