// Stand-in for Unity's engine: AudioSource and AudioClip, recording what is played.
using System;
using System.Globalization;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1.0f;

        public AudioClip LastPlayedClip;
        public float LastVolume;
        public float LastDelay;
        public int PlayCount;

        public void Play()
        {
            PlayDelayed(0.0f);
        }

        /// <summary>
        /// Records the clip, volume and delay, and writes "Play: clip volume v delay d".
        /// </summary>
        public void PlayDelayed(float delay)
        {
            LastPlayedClip = clip;
            LastVolume = volume;
            LastDelay = delay;
            PlayCount++;
            Console.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "Play: {0} volume {1} delay {2}",
                clip != null ? clip.name : null, volume, delay));
        }
    }
}
