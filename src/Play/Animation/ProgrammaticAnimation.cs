/*
 * Builds a staged animation through chained calls and answers Sample with position, rotation,
 * scale, colour, opacity and blur values at a given time. Every builder call edits the last stage
 * in stages, and Then appends a fresh one. Sample finds the stage that holds the time by adding up
 * stage lengths. It turns the time inside that stage into a progress from 0 to 1, runs each
 * property through the stage's tween, and then lays the ShowOnStart and HideOnFinish flags over
 * the result. Stages stay editable after sampling starts.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Log;

namespace Wellelor.Play.Animation
{
    /// <summary>
    /// A sequence of stages played one after the other. The builder calls set the current stage;
    /// Then starts a new one.
    /// </summary>
    public class ProgrammaticAnimation : IProgrammaticAnimation
    {
        private static readonly ILog log = LogFactorySingleton.Create(typeof(ProgrammaticAnimation));

        /// <summary>
        /// The list is never empty, because the constructor adds the first stage and nothing here
        /// removes one, so stages[0] and the lookup in Sample always find a stage.
        /// </summary>
        private readonly List<Stage> stages = new List<Stage>();
        private Stage stage;

        /// <summary>
        /// These flags belong to the whole animation, not to one stage, so it makes no difference
        /// during which stage ShowOnStart or HideOnFinish is called.
        /// </summary>
        private bool showOnStart;
        private bool hideOnFinish;
        private string debugName = "unnamed";

        public ProgrammaticAnimation()
        {
            // The first stage starts with duration 0. With no Duration call and no Wait, a sample
            // at time 0 already has progress 1, the end of its motion.
            stage = new Stage(this, 0);
            stages.Add(stage);
        }

        /// <summary>
        /// These return the current stage's property, so a reference taken before Then still edits
        /// the earlier stage.
        /// </summary>
        public IProgrammaticProperty X { get { return stage.X; } }

        public IProgrammaticProperty Y { get { return stage.Y; } }

        public IProgrammaticProperty Z { get { return stage.Z; } }

        public IProgrammaticProperty ScaleX { get { return stage.ScaleX; } }

        public IProgrammaticProperty Red { get { return stage.Red; } }

        public IProgrammaticProperty Green { get { return stage.Green; } }

        public IProgrammaticProperty Blue { get { return stage.Blue; } }

        public IProgrammaticProperty ScaleY { get { return stage.ScaleY; } }

        public IProgrammaticProperty ScaleZ { get { return stage.ScaleZ; } }

        public IProgrammaticProperty RotationX { get { return stage.RotationX; } }

        public IProgrammaticProperty RotationY { get { return stage.RotationY; } }

        public IProgrammaticProperty RotationZ { get { return stage.RotationZ; } }

        public IProgrammaticProperty Opacity { get { return stage.Opacity; } }

        public IProgrammaticProperty Blur { get { return stage.Blur; } }

        public AnimationTime AnimationLength
        {
            get
            {
                // The length is recomputed on each read by adding Wait plus Duration of every
                // stage: waits of 100 and 0 with durations of 300 and 300 give 700 ms. Sample
                // reads it on every call.
                int millis = 0;
                foreach (Stage each in stages)
                {
                    millis += each.Length;
                }
                return new AnimationTime(millis);
            }
        }

        public IProgrammaticAnimation Duration(int millis)
        {
            stage.Duration = millis;
            return this;
        }

        /// <summary>
        /// The pause comes before the stage's motion; during it the stage holds its From values.
        /// </summary>
        public IProgrammaticAnimation Wait(int millis)
        {
            // Unlike Duration, this adds: Wait(100).Wait(50) gives a 150 ms pause.
            stage.Wait += millis;
            return this;
        }

        public IProgrammaticAnimation FromScaleXY(float scale)
        {
            stage.ScaleX.From(scale);
            stage.ScaleY.From(scale);
            return this;
        }

        public IProgrammaticAnimation ToScaleXY(float scale)
        {
            stage.ScaleX.To(scale);
            stage.ScaleY.To(scale);
            return this;
        }

        public IProgrammaticAnimation FromX(float x)
        {
            stage.X.From(x);
            return this;
        }

        public IProgrammaticAnimation ToX(float x)
        {
            stage.X.To(x);
            return this;
        }

        public IProgrammaticAnimation MoveX(float fromX, float toX)
        {
            stage.X.From(fromX).To(toX);
            return this;
        }

        public IProgrammaticAnimation FromY(float y)
        {
            stage.Y.From(y);
            return this;
        }

        public IProgrammaticAnimation FromColor(float red, float green, float blue)
        {
            stage.Red.From(red);
            stage.Green.From(green);
            stage.Blue.From(blue);
            return this;
        }

        public IProgrammaticAnimation ToColor(float red, float green, float blue)
        {
            stage.Red.To(red);
            stage.Green.To(green);
            stage.Blue.To(blue);
            return this;
        }

        public IProgrammaticAnimation ToY(float y)
        {
            stage.Y.To(y);
            return this;
        }

        public IProgrammaticAnimation MoveY(float fromY, float toY)
        {
            stage.Y.From(fromY).To(toY);
            return this;
        }

        public IProgrammaticAnimation FromZ(float z)
        {
            stage.Z.From(z);
            return this;
        }

        public IProgrammaticAnimation ToZ(float z)
        {
            stage.Z.To(z);
            return this;
        }

        public IProgrammaticAnimation FromOpacity(float opacity)
        {
            stage.Opacity.From(opacity);
            return this;
        }

        public IProgrammaticAnimation ToOpacity(float opacity)
        {
            stage.Opacity.To(opacity);
            return this;
        }

        public IProgrammaticAnimation FadeOpacity(float fromOpacity, float toOpacity)
        {
            stage.Opacity.From(fromOpacity).To(toOpacity);
            return this;
        }

        public IProgrammaticAnimation FromRotationX(float degrees)
        {
            stage.RotationX.From(degrees);
            return this;
        }

        public IProgrammaticAnimation ToRotationX(float degrees)
        {
            stage.RotationX.To(degrees);
            return this;
        }

        public IProgrammaticAnimation FromRotationY(float degrees)
        {
            stage.RotationY.From(degrees);
            return this;
        }

        public IProgrammaticAnimation ToRotationY(float degrees)
        {
            stage.RotationY.To(degrees);
            return this;
        }

        public IProgrammaticAnimation FromRotationZ(float degrees)
        {
            stage.RotationZ.From(degrees);
            return this;
        }

        public IProgrammaticAnimation ToRotationZ(float degrees)
        {
            stage.RotationZ.To(degrees);
            return this;
        }

        public IProgrammaticAnimation Tween(Func<float, float, float, float> tween)
        {
            // The function gets from, to and progress and returns the value. It applies to every
            // property of the current stage only, and Then puts the new stage back on Linear.
            stage.Tween = tween;
            return this;
        }

        public IProgrammaticAnimation EaseIn()
        {
            stage.Tween = EaseInTween;
            return this;
        }

        public IProgrammaticAnimation EaseOut()
        {
            stage.Tween = EaseOutTween;
            return this;
        }

        public IProgrammaticAnimation EaseInOut()
        {
            stage.Tween = EaseInOutTween;
            return this;
        }

        public IProgrammaticAnimation ShowOnStart()
        {
            // Visible is forced true for every sample in the first stage, its pause included,
            // because Sample checks only the stage index.
            showOnStart = true;
            return this;
        }

        public IProgrammaticAnimation HideOnFinish()
        {
            // Visible is forced false for every sample at or after the total length. This is
            // applied after ShowOnStart, so it wins when both affect the same sample.
            hideOnFinish = true;
            return this;
        }

        /// <summary>
        /// The new stage keeps the duration of the one before until Duration sets another; its
        /// easing starts linear again.
        /// </summary>
        public IProgrammaticAnimation Then()
        {
            // Apart from the carried duration, the new stage has Wait 0 and new property objects,
            // so From and To values set on earlier stages do not carry over.
            stage = new Stage(this, stage.Duration);
            stages.Add(stage);
            return this;
        }

        public IProgrammaticAnimation DebugName(string name)
        {
            debugName = name;
            return this;
        }

        public AnimationSample Sample(AnimationTime time)
        {
            // A time on the border of two stages belongs to the later one; the last stage also
            // holds every time from its end on.
            int index = 0;
            int start = 0;
            // With stage lengths 400 and 300, time 399 gives stage 0 at 399 ms, time 400 gives
            // stage 1 at 0 ms, and time 900 gives stage 1 at 500 ms, past its end, where Progress
            // holds at 1. A stage of length 0 is skipped for any time from 0 on unless it is the
            // last. So if the first stage is left at length 0 before Then, index 0 is never
            // reached and ShowOnStart has no effect.
            while ((index < stages.Count - 1) && (time.Millis >= start + stages[index].Length))
            {
                start += stages[index].Length;
                index++;
            }
            AnimationSample sample = stages[index].Sample(time.Millis - start);
            if (showOnStart && (index == 0))
            {
                sample.Visible = new AnimationValue<bool>(true);
            }
            AnimationTime length = AnimationLength;
            // This tests at or after the total length, not only exactly at it, so the debug line
            // is written on every such call.
            if (time.AtOrPassed(length))
            {
                log.Debug("Animation {0} sampled at its end, {1} ms", debugName, length.Millis);
                if (hideOnFinish)
                {
                    sample.Visible = new AnimationValue<bool>(false);
                }
            }
            return sample;
        }

        private static float Linear(float from, float to, float progress)
        {
            // From 0 to 100, progress 0.25 gives 25.
            return from + (to - from) * progress;
        }

        private static float EaseInTween(float from, float to, float progress)
        {
            // Quadratic, so the motion starts slowly: progress 0.5 gives 25 on the way from 0 to
            // 100.
            return from + (to - from) * progress * progress;
        }

        private static float EaseOutTween(float from, float to, float progress)
        {
            // The mirror of EaseIn, so the motion starts fast: at progress 0.5, left is 0.5 and
            // the result is 75 on the way from 0 to 100.
            float left = 1f - progress;
            return from + (to - from) * (1f - left * left);
        }

        private static float EaseInOutTween(float from, float to, float progress)
        {
            // This is EaseIn on the first half and EaseOut on the second, each scaled by 2. On the
            // way from 0 to 100, progress 0.25 gives 12.5 and 0.75 gives 87.5. Both halves give 50
            // at 0.5, so the curve has no jump.
            if (progress < 0.5f)
            {
                return from + (to - from) * 2f * progress * progress;
            }
            float left = 1f - progress;
            return from + (to - from) * (1f - 2f * left * left);
        }

        /// <summary>
        /// One segment of the animation: a pause, then Duration ms of motion shaped by Tween, with
        /// one ProgrammaticProperty for each channel.
        /// </summary>
        private class Stage
        {
            public int Duration;
            public int Wait;
            /// <summary>
            /// All fourteen properties of the stage share this tween; the default is Linear.
            /// </summary>
            public Func<float, float, float, float> Tween = Linear;

            public readonly ProgrammaticProperty X;
            public readonly ProgrammaticProperty Y;
            public readonly ProgrammaticProperty Z;
            public readonly ProgrammaticProperty ScaleX;
            public readonly ProgrammaticProperty ScaleY;
            public readonly ProgrammaticProperty ScaleZ;
            public readonly ProgrammaticProperty RotationX;
            public readonly ProgrammaticProperty RotationY;
            public readonly ProgrammaticProperty RotationZ;
            public readonly ProgrammaticProperty Red;
            public readonly ProgrammaticProperty Green;
            public readonly ProgrammaticProperty Blue;
            public readonly ProgrammaticProperty Opacity;
            public readonly ProgrammaticProperty Blur;

            /// <summary>
            /// Resting values: 0 for position, rotation and blur, 1 for scale, opacity and colour.
            /// </summary>
            public Stage(IProgrammaticAnimation animation, int duration)
            {
                Duration = duration;
                X = new ProgrammaticProperty(animation, 0);
                Y = new ProgrammaticProperty(animation, 0);
                Z = new ProgrammaticProperty(animation, 0);
                ScaleX = new ProgrammaticProperty(animation, 1);
                ScaleY = new ProgrammaticProperty(animation, 1);
                ScaleZ = new ProgrammaticProperty(animation, 1);
                RotationX = new ProgrammaticProperty(animation, 0);
                RotationY = new ProgrammaticProperty(animation, 0);
                RotationZ = new ProgrammaticProperty(animation, 0);
                Red = new ProgrammaticProperty(animation, 1);
                Green = new ProgrammaticProperty(animation, 1);
                Blue = new ProgrammaticProperty(animation, 1);
                Opacity = new ProgrammaticProperty(animation, 1);
                Blur = new ProgrammaticProperty(animation, 0);
            }

            public int Length
            {
                get { return Wait + Duration; }
            }

            public AnimationSample Sample(int millisIntoStage)
            {
                // All channels use the same progress, so they start and end together within the
                // stage. Visible is not set here and stays unused unless the outer Sample sets it.
                float progress = Progress(millisIntoStage);
                AnimationSample sample = new AnimationSample();
                sample.Position.X = X.Sample(progress, Tween);
                sample.Position.Y = Y.Sample(progress, Tween);
                sample.Position.Z = Z.Sample(progress, Tween);
                sample.Scale.X = ScaleX.Sample(progress, Tween);
                sample.Scale.Y = ScaleY.Sample(progress, Tween);
                sample.Scale.Z = ScaleZ.Sample(progress, Tween);
                sample.Rotation.X = RotationX.Sample(progress, Tween);
                sample.Rotation.Y = RotationY.Sample(progress, Tween);
                sample.Rotation.Z = RotationZ.Sample(progress, Tween);
                sample.Red = Red.Sample(progress, Tween);
                sample.Green = Green.Sample(progress, Tween);
                sample.Blue = Blue.Sample(progress, Tween);
                sample.Opacity = Opacity.Sample(progress, Tween);
                sample.Blur = Blur.Sample(progress, Tween);
                return sample;
            }

            private float Progress(int millisIntoStage)
            {
                // With Wait 100 and Duration 200, a point 50 ms into the stage gives moving -50
                // and so 0; 200 ms gives 100 of 200 and so 0.5; and 400 ms gives 300 and so 1.
                int moving = millisIntoStage - Wait;
                // A stage without duration is at its end as soon as its pause is over.
                if (moving >= Duration)
                {
                    return 1f;
                }
                // Because the Duration check comes first, the division below runs only when moving
                // lies strictly between 0 and a positive Duration.
                if (moving <= 0)
                {
                    return 0f;
                }
                return (float) moving / Duration;
            }
        }
    }
}
