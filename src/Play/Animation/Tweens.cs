using System;

namespace Wellelor.Play.Animation
{
    /// <summary>
    /// Every tween takes (from, to, progress), progress running from 0 at the start to 1 at the
    /// end, and returns the value at that progress.
    /// </summary>
    public static class Tweens
    {
        public static float EaseOutCubic(float from, float to, float progress)
        {
            float left = 1f - progress;
            return from + (to - from) * (1f - left * left * left);
        }

        /// <summary>
        /// Goes from from to to like a linear tween, with a hump on top that peaks at amount
        /// halfway and is gone again at the end. With from and to equal it leaves the value and
        /// comes back to it.
        /// </summary>
        public static Func<float, float, float, float> Bounce(float amount)
        {
            return (from, to, progress) =>
                from + (to - from) * progress + amount * (float) Math.Sin(Math.PI * progress);
        }
    }
}
