/*
 * Plays one programmatic animation on one component, driven by the manager's Update calls. Each
 * update advances the animator's own time by the step, clamps it against the animation length,
 * samples the animation at that time and writes the sampled values onto the component. The started
 * callback fires once, on the first update while playing. The finished callback fires once, when
 * the time reaches the length; after that the component reference is dropped and playback stops.
 */
using System;
using Wellelor.Play.Log;
using Wellelor.Pelleria.UI;

namespace Wellelor.Play.Animation.Player {

    public class ProgrammaticAnimator : IAnimator {

        private static readonly ILog log =
            LogFactorySingleton.Create(typeof(ProgrammaticAnimator));

        private IProgrammaticAnimation animation;
        private bool isPlaying;
        private IComponent component;
        private AnimationTime time;

        /// <summary>
        /// Only one callback of each kind is kept; OnStarted and OnFinished replace any earlier one
        /// and return the animator so calls can be chained.
        /// </summary>
        private Action finished;
        private Action started;

        private bool finishedIsNotified;
        private bool startedIsNotified;

        public ProgrammaticAnimator(IProgrammaticAnimation animation,
                                    IComponent component) {
            this.animation = animation;
            this.component = component;
            // Animators start playing at once, so the first manager Update after creation already
            // advances them.
            isPlaying = true;
        }

        public void Play() {
            isPlaying = true;
            // Once finishing has cleared the component, Play throws instead of restarting.
            if (component == null) {
                throw new Exception("Component has been released");
            }
        }

        public void Stop() {
            // Stop only pauses: the elapsed time is kept, so a later Play continues from the same
            // point.
            isPlaying = false;
        }

        public void Update(AnimationDeltaTime deltaTime) {
            if (!isPlaying) {
                return;
            }
            time = time.Add(deltaTime);
            time = time.Clamp(animation.AnimationLength);
            AnimationSample sample = animation.Sample(time);
            // The started callback runs before the first sample is written, so sampled channels
            // overwrite whatever it sets on the component.
            if (!startedIsNotified) {
                if (started != null) {
                    started();
                }
                startedIsNotified = true;
            }
            SetSampleToComponent(sample);
            // The last sample is written before the finished callback runs, and the flag limits
            // the callback to a single call.
            if (IsFinished && (!finishedIsNotified)) {
                if (finished != null) {
                    finished();
                }
                finishedIsNotified = true;
                component = null;
                // Once stopped, later Updates return early, so the cleared component is never
                // touched again.
                Stop();
            }
        }

        public IAnimator OnFinished(Action finished) {
            this.finished = finished;
            return this;
        }

        public IAnimator OnStarted(Action started) {
            this.started = started;
            return this;
        }

        public bool IsFinished {
            get {
                return time.AtOrPassed(animation.AnimationLength);
            }
        }

        private void SetSampleToComponent(AnimationSample sample) {
            // A destroyed component is skipped, but time still advances and callbacks still fire.
            if (component.IsDestroyed) {
                return;
            }
            AnimationVector3 position = sample.Position;
            // Only channels that the sample marks as used are written; the others keep the
            // component's current value.
            if (position.X.IsUsed) {
                component.X = position.X.Value;
            }
            if (position.Y.IsUsed) {
                component.Y = position.Y.Value;
            }
            if (position.Z.IsUsed) {
                component.Z = position.Z.Value;
            }
            AnimationVector3 rotation = sample.Rotation;
            if (rotation.X.IsUsed) {
                component.RotationX = rotation.X.Value;
            }
            if (rotation.Y.IsUsed) {
                component.RotationY = rotation.Y.Value;
            }
            if (rotation.Z.IsUsed) {
                component.RotationZ = rotation.Z.Value;
            }
            AnimationVector3 scale = sample.Scale;
            if (scale.X.IsUsed) {
                component.ScaleX = scale.X.Value;
            }
            if (scale.Y.IsUsed) {
                component.ScaleY = scale.Y.Value;
            }
            if (scale.Z.IsUsed) {
                component.ScaleZ = scale.Z.Value;
            }
            if (sample.Blur.IsUsed) {
                component.Blur = sample.Blur.Value;
            }
            if (sample.Opacity.IsUsed) {
                component.Opacity = sample.Opacity.Value;
            }
            // Colour is written only when red, green and blue are all used, since SetColor takes
            // all three together.
            if (sample.Red.IsUsed) {
                if (sample.Green.IsUsed) {
                    if (sample.Blue.IsUsed) {
                        component.SetColor(sample.Red.Value, sample.Green.Value,
                                           sample.Blue.Value);
                    }
                }
            }
            if (sample.Visible.IsUsed) {
                component.Visible = sample.Visible.Value;
            }
        }
    }
}
