/*
 * Unity-serialized fields holding one sound set's clips and its volume.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Wellelor.Play.Audio.Basic.Wave.Unity.Component {

    public class UnityAudioWavesComponent : MonoBehaviour {

        public List<AudioClip> clips;
        public float volume;
    }
}
