// Stand-in for Unity's engine: the screen size, as the host sets it.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }
}
