/*
 * Wraps each clip in a UnityAudioWave, in the same order and in a new list, so WavePlayer's
 * rotation follows the component's clip order and later edits to that list are not seen.
 */
using System.Collections.Generic;
using Wellelor.Play.Audio.Basic.Wave.Unity.Component;
using UnityEngine;

namespace Wellelor.Play.Audio.Basic.Wave.Unity {

    public class UnityAudioWaves : AudioWaves {

        public UnityAudioWaves(List<AudioClip> clips, float volume) {
            Waves = new List<AudioWave>();
            Volume = volume;
            foreach (AudioClip clip in clips) {
                AudioWave wave = new UnityAudioWave(clip);
                Waves.Add(wave);
            }
        }

        public List<AudioWave> Waves {get; private set;}
        public float Volume {get; private set;}
    }
}
