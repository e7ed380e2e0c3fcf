// Stand-in for Unity's engine: immediate-mode GUI, recording the labels drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>
        /// The texts of the labels drawn this frame; the host clears it each frame.
        /// </summary>
        public static readonly List<string> Labels = new List<string>();

        public static void Label(Rect position, string text)
        {
            Labels.Add(text);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }
}
