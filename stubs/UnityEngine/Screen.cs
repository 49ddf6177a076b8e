// Stand-in for the Unity engine (UnityEngine.dll): Screen, a size the host sets.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;

        internal static void Reset()
        {
            width = 1280;
            height = 720;
        }
    }
}
