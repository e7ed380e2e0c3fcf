/*
 * Declares audio emitters that play a wave at a volume or after a delay, and a manager that looks
 * up emitters by name.
 */
using Wellelor.Play.Audio.Basic.Wave;

namespace Wellelor.Play.Audio.Basic.Emitter
{
    public interface AudioEmitter
    {
        void Play(AudioWave clip, float volume);

        /// <summary>
        /// The delay is an unsigned number of milliseconds, and no volume is taken here.
        /// </summary>
        void PlayWithDelay(AudioWave clip, ulong delayMs);
    }

    public interface AudioEmitterManager
    {
        AudioEmitter GetAudioEmitter(string name);
    }
}
