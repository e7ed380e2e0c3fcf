// Stand-in for Unity's engine: mouse input, as the host sets it for the frame.
namespace UnityEngine
{
    public static class Input
    {
        private static bool mouseUp;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }

        /// <summary>
        /// The host: the left button is released at this position in the coming frame.
        /// </summary>
        public static void SetMouseUp(Vector3 position)
        {
            mousePosition = position;
            mouseUp = true;
        }

        /// <summary>
        /// The host, after each frame: the release is over.
        /// </summary>
        public static void EndFrame()
        {
            mouseUp = false;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
