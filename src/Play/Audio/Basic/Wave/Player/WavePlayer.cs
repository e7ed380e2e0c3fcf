/*
 * Plays a named sound set through a named emitter, unless sound is switched off. The on/off
 * setting is read once from local storage under "soundOn" and cached, and SoundSettingChanged
 * replaces the cached value without touching storage. Waves are chosen in rotation. A nonzero
 * delay plays the wave later without applying the set's volume.
 */
using Wellelor.Play.Audio.Basic.Emitter;
using Wellelor.Play.Audio.Basic.Wave;
using Wellelor.Pelleria.Model.Audio;
using Wellelor.Pelleria.Storage;

namespace Wellelor.Play.Audio.Basic.Wave.Player {

    public class WavePlayer : IWavePlayer {

        private AudioEmitterManager emitters;

        private AudioWaveManager bank;

        private ILocalStorage storage;

        /// <summary>
        /// One counter is shared by all sound sets, so the rotation within one set also depends on
        /// how often other sets were played.
        /// </summary>
        private int waveIndex;

        private bool soundOnFetched;
        private bool cachedSoundOn;

        public WavePlayer(AudioEmitterManager emitters,
                          AudioWaveManager waves,
                          ILocalStorage storage) {
            this.storage = storage;
            this.emitters = emitters;
            this.bank = waves;
        }

        public void Play(string emitterName,
                         string wavesName,
                         ulong delay = 0) {
            if (!IsSoundOn) {
                return;
            }
            AudioWaves waves = bank.GetAudioClips(wavesName);
            AudioWave wave = FindNextWave(waves);
            AudioEmitter emitter = emitters.GetAudioEmitter(emitterName);
            if (delay != 0) {
                emitter.PlayWithDelay(wave, delay);
            } else {
                emitter.Play(wave, waves.Volume);
            }
        }

        private bool IsSoundOn {
            get {
                if (!soundOnFetched) {
                    string soundOnSetting = storage.Get("soundOn");
                    // The comparison ignores case, so "False" and "FALSE" also switch sound off.
                    if (soundOnSetting.ToLower().Equals("false")) {
                        // can't cope with other false variants, may be others, e.g. 0
                        cachedSoundOn = false;
                    } else {
                        cachedSoundOn = true;
                    }
                }
                soundOnFetched = true;
                return cachedSoundOn;
            }
        }

        public void SoundSettingChanged(bool soundOn) {
            soundOnFetched = true;
            cachedSoundOn = soundOn;
        }

        private AudioWave FindNextWave(AudioWaves waves) {
            // For example, with three waves and waveIndex at 4, index 1 is played and the counter
            // moves to 5.
            int index = waveIndex % waves.Waves.Count;
            AudioWave wave = waves.Waves [index];
            waveIndex ++;
            return wave;
        }
    }
}
