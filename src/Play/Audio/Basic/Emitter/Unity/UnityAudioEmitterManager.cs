/*
 * Finds the named scene object on every call and wraps its AudioSource in a new emitter, so
 * repeated calls share one source.
 */
using Wellelor.Play.Audio.Basic.Emitter;
using UnityEngine;

namespace Wellelor.Play.Audio.Basic.Emitter.Unity {

    public class UnityAudioEmitterManager : AudioEmitterManager {

        public UnityAudioEmitterManager() { }

        public AudioEmitter GetAudioEmitter(string name) {
            GameObject emitter = GameObject.Find(name);
            AudioSource source = emitter.GetComponent<AudioSource>();
            return new UnityAudioEmitter(source);
        }
    }
}
