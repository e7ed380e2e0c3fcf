/*
 * Plays a named sound on a named emitter; delay is unsigned and defaults to 0.
 */
namespace Wellelor.Pelleria.Model.Audio
{
    public interface IWavePlayer
    {
        void Play(string emitterName, string wavesName, ulong delay = 0);
    }
}
