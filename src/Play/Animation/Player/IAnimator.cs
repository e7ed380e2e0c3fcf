/*
 * Controls an animation's playback: play, stop, and advance by a delta time; start and finish
 * callbacks return the animator for chaining.
 */
using System;

namespace Wellelor.Play.Animation.Player
{
    public interface IAnimator
    {
        void Play();

        void Stop();

        /// <summary>
        /// Advances playback by the elapsed time.
        /// </summary>
        void Update(AnimationDeltaTime deltaTime);

        IAnimator OnFinished(Action finished);

        IAnimator OnStarted(Action start);

        bool IsFinished { get; }
    }
}
