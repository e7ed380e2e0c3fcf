/*
 * Builds a sound set on every call by finding the named scene object and reading the clips and
 * volume from its UnityAudioWavesComponent.
 */
using Wellelor.Play.Audio.Basic.Wave.Unity.Component;
using UnityEngine;

namespace Wellelor.Play.Audio.Basic.Wave.Unity {
    public class UnityAudioWaveManager : AudioWaveManager {

        public UnityAudioWaveManager() { }

        public AudioWaves GetAudioClips(string name) {
            GameObject ui = GameObject.Find(name);

            UnityAudioWavesComponent component = ui.GetComponent<UnityAudioWavesComponent>();
            return new UnityAudioWaves(component.clips, component.volume);
        }
    }
}
