/*
 * Maps UI interaction callbacks to sounds played through the injected wave player, each call
 * passing an emitter key and a wave key. ButtonDown and ButtonUp play the identical pair, while
 * the dialog calls share one emitter with separate in and out waves.
 */
using Wellelor.Pelleria.Model.Audio;
using Wellelor.Pelleria.UI;

namespace Wellelor.Pelleria.Audio
{
    public class AudioInteractNotifier : INotifyInteract
    {
        IWavePlayer player;

        public AudioInteractNotifier(IWavePlayer player)
        {
            this.player = player;
        }

        public void ButtonDown()
        {
            player.Play("AudioEmitter.Buttons", "AudioWave.ButtonUpClicks");
        }

        public void ButtonUp()
        {
            player.Play("AudioEmitter.Buttons", "AudioWave.ButtonUpClicks");
        }

        public void DialogOpen()
        {
            player.Play("AudioEmitter.Dialog", "AudioWave.SwooshIn");
        }

        public void DialogClose()
        {
            player.Play("AudioEmitter.Dialog", "AudioWave.SwooshOut");
        }
    }
}
