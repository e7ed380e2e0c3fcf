/*
 * Wraps one Unity AudioClip so UnityAudioEmitter can cast an AudioWave back and play its clip.
 */
using Wellelor.Play.Audio.Basic.Wave.Unity.Component;
using UnityEngine;

namespace Wellelor.Play.Audio.Basic.Wave.Unity {
    public class UnityAudioWave : AudioWave {

        public UnityAudioWave(AudioClip clip) {
            Clip = clip;
        }

        public AudioClip Clip {get; private set;}
    }
}
