/*
 * Tests the sounds that InteractNotifier and WavePlayer play. For each named emitter it reads what
 * the AudioSource recorded: play count, last clip, volume and delay. The first test checks button
 * and dialog clips and a delayed play. The second checks that the profile's sound setting mutes
 * button clicks, still holds after the controller starts again, and can be turned back on.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

namespace Pelleria.Tests
{
    public class SoundTests
    {
        /// <summary>
        /// Invariant culture keeps the decimal point as "0.5" on any machine, so the expected
        /// strings stay stable.
        /// </summary>
        private static string Played(string emitter)
        {
            AudioSource source = GameObject.Find(emitter).GetComponent<AudioSource>();
            return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}",
                source.PlayCount, source.LastPlayedClip.name, source.LastVolume, source.LastDelay);
        }

        [Fact]
        public void ButtonsClickAndDialogsSwooshGoingRoundTheClipsAndADelayedPlayKeepsTheVolume()
        {
            using (TestProgram program = new TestProgram())
            {
                program.Context.InteractNotifier.ButtonDown();
                // Button sounds play at the Buttons emitter's volume of 0.5, with no delay.
                Assert.Equal("1 click1 0.5 0", Played("AudioEmitter.Buttons"));
                program.Context.InteractNotifier.ButtonUp();
                Assert.Equal("2 click2 0.5 0", Played("AudioEmitter.Buttons"));
                program.Context.InteractNotifier.DialogOpen();
                // Dialog sounds use a separate emitter with its own count, volume 0.8, and
                // swooshIn for open, swooshOut for close.
                Assert.Equal("1 swooshIn 0.8 0", Played("AudioEmitter.Dialog"));
                program.Context.InteractNotifier.DialogClose();
                Assert.Equal("2 swooshOut 0.8 0", Played("AudioEmitter.Dialog"));
                program.Context.InteractNotifier.ButtonUp();
                Assert.Equal("3 click2 0.5 0", Played("AudioEmitter.Buttons"));

                // Plays a button wave on the Dialog emitter with a 1500 ms delay. It is recorded
                // at the Dialog emitter's volume of 0.8 and a delay of 1.5 seconds.
                program.Context.WavePlayer.Play("AudioEmitter.Dialog", "AudioWave.ButtonUpClicks", 1500);
                Assert.Equal("3 click3 0.8 1.5", Played("AudioEmitter.Dialog"));
            }
        }

        [Fact]
        public void TheProfilesSoundSettingSilencesClicksAtOnceAndAfterANewStartUntilItIsTurnedOn()
        {
            using (TestProgram program = new TestProgram())
            {
                program.SignIn("sound_off");
                Assert.True(program.Context.UserProfile.IsSoundOn);
                program.Context.UserProfile.SetSoundSetting(false);
                // The click comes after the setting is turned off, and the profile still reports
                // sound off.
                program.Context.InteractNotifier.ButtonUp();
                Assert.False(program.Context.UserProfile.IsSoundOn);

                // A new Start and a different user's sign-in still leave sound off: the Buttons
                // emitter has played nothing.
                program.Controller.Start();
                program.SignIn("sound_off_again");
                program.Context.InteractNotifier.ButtonUp();
                Assert.Equal(0, GameObject.Find("AudioEmitter.Buttons").GetComponent<AudioSource>().PlayCount);
                Assert.False(program.Context.UserProfile.IsSoundOn);

                program.Context.UserProfile.SetSoundSetting(true);
                // Once sound is on again, the click plays as the emitter's first play, with
                // click1.
                program.Context.InteractNotifier.ButtonUp();
                Assert.Equal("1 click1 0.5 0", Played("AudioEmitter.Buttons"));
            }
        }
    }
}
