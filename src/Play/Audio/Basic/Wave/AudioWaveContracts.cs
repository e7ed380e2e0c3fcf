/*
 * Declares name-based lookups that return a set of audio waves together with one shared volume.
 */
using System.Collections.Generic;

namespace Wellelor.Play.Audio.Basic.Wave
{
    public interface AudioWaveManager
    {
        AudioWaves GetAudioClips(string name);
    }

    public interface AudioWaves
    {
        /// <summary>
        /// Several waves are returned under one name, all sharing the single Volume below.
        /// </summary>
        List<AudioWave> Waves { get; }

        float Volume { get; }
    }

    public interface WavesLookup
    {
        AudioWaves GetWaves(string name);
    }
}
