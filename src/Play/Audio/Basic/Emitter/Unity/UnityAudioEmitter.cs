/*
 * Plays audio waves through one Unity AudioSource, swapping its clip on each call; both methods
 * cast the wave to UnityAudioWave.
 */
using Wellelor.Play.Audio.Basic.Wave;
using Wellelor.Play.Audio.Basic.Wave.Unity;
using UnityEngine;

namespace Wellelor.Play.Audio.Basic.Emitter.Unity {

    public class UnityAudioEmitter : AudioEmitter {

        private AudioSource source;

        public UnityAudioEmitter(AudioSource source) {
            this.source = source;
        }

        public void Play(AudioWave wave, float volume) {
            UnityAudioWave unityWave = (UnityAudioWave) wave;
            source.clip = unityWave.Clip;
            source.volume = volume;
            source.Play();
        }

        public void PlayWithDelay(AudioWave wave, ulong delay) {
            UnityAudioWave unityWave = (UnityAudioWave) wave;
            source.clip = unityWave.Clip;
            // Delay is in milliseconds and PlayDelayed takes seconds, so 1500 becomes 1.5; volume
            // is not set here.
            source.PlayDelayed(delay / 1000.0f);
        }
    }
}
