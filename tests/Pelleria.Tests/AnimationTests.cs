/*
 * Checks the game's animation presets and the programmatic animation builder, mostly by naming
 * times and the values expected there. Builder tests sample an animation directly with At, Xs,
 * Visibles and Channels, with no component involved. Preset tests go through Expect, which plays
 * an animator on a Widget in small frames and compares the Widget's State string at each named
 * time. Expect's calls come in a set order: one manager.Update to start, then animator.Update with
 * each delta, then a last manager.Update that must leave the manager's private animators list
 * empty. Animators reads that list by reflection, so the tests depend on the field's name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Wellelor.Pelleria.Animation;
using Wellelor.Pelleria.UI;
using Wellelor.Play.Animation;
using Wellelor.Play.Animation.Manager;
using Wellelor.Play.Animation.Player;
using Xunit;

namespace Pelleria.Tests
{
    public class AnimationTests
    {
        // Widget state before each animation: "x7 y7 s3/3 o0.5", visibility never set.
        [Fact]
        public void EveryPresetReachesItsValuesAtItsTimes()
        {
            // Half the duration gives half the distance, so this slide is linear: at 145 of 290
            // ms, x is -540, halfway from -1080 to 0.
            Expect(p => p.SlideInFromLeftProgrammatic(), 0, "x-1080 y7 s3/3 o0.5 shown", 145, "x-540 y7 s3/3 o0.5 shown", 290, "x0 y7 s3/3 o0.5 shown");
            Expect(p => p.SlideInFromRightProgrammatic(), 0, "x1080 y7 s3/3 o0.5 shown", 290, "x0 y7 s3/3 o0.5 shown");
            Expect(p => p.SlideOutToLeftProgrammatic(), 0, "x0 y7 s3/3 o0.5 shown", 290, "x-1080 y7 s3/3 o0.5 shown");
            Expect(p => p.SlideOutToRightProgrammatic(), 290, "x1080 y7 s3/3 o0.5 shown");
            Expect(p => p.SlideYProgrammatic(-500, 0, 200), 0, "x7 y-500 s3/3 o0.5", 100, "x7 y-250 s3/3 o0.5", 200, "x7 y0 s3/3 o0.5");
            // The expected scale rises by 1 every 75 ms to 2, then falls back to 1 by 200 ms. The
            // Widget's own scale of 3 is overwritten from the first frame.
            Expect(p => p.AppearProgrammatic(), 0, "x7 y7 s0/0 o0.5 shown", 75, "x7 y7 s1/1 o0.5 shown", 150, "x7 y7 s2/2 o0.5 shown", 200, "x7 y7 s1/1 o0.5 shown");
            // x, y, scale and opacity are expected from the first frame, but Visible is never
            // written, so the State suffix stays empty.
            Expect(p => p.PopupFromBelowWithFade(), 0, "x0 y-70 s0.8/0.8 o0", 300, "x0 y0 s1/1 o1");
            // Opacity falls from 1 to 0 over 500 ms with ease-in (at 250 ms, 1 - 0.5² = 0.75) and
            // is back at 1 by 1000 ms. The same shape is expected at 8500 and 9000 ms, and 9000 is
            // the last time named, so it is the length.
            Expect(p => p.PulseAlpha(), 0, "x7 y7 s3/3 o1 shown", 250, "x7 y7 s3/3 o0.75 shown", 500, "x7 y7 s3/3 o0 shown", 1000, "x7 y7 s3/3 o1 shown", 8500, "x7 y7 s3/3 o0 shown", 9000, "x7 y7 s3/3 o1 shown");
            // Scale starts at 1, not the Widget's 3, and peaks at 1.1 at the midpoint, the same
            // shape Tweens.Bounce(0.1f) is checked to give below.
            Expect(p => p.Bounce(), 0, "x7 y7 s1/1 o0.5", 80, "x7 y7 s1.1/1.1 o0.5", 160, "x7 y7 s1/1 o0.5");
            // A single named time of 0 means Custom must already be finished at its first sample
            // and leave the Widget as it was.
            Expect(p => p.Custom(), 0, "x7 y7 s3/3 o0.5");
            Expect(p => p.FadeInAndZoom(), 0, "x7 y7 s0/0 o0 shown", 200, "x7 y7 s1/1 o1 shown");
            Expect(p => p.FadeIn(), 0, "x7 y7 s3/3 o0 shown", 200, "x7 y7 s3/3 o1 shown");
            Expect(p => p.FadeOut(), 0, "x7 y7 s3/3 o1 shown", 200, "x7 y7 s3/3 o0 shown");
            // Both channels are eased in: at 100 of 200 ms t² = 0.25, so scale is 1 + 4 × 0.25 = 2
            // and opacity is 1 - 0.25 = 0.75. Visible is written only at the end, as hidden.
            Expect(p => p.FadeOutAndZoom(), 0, "x7 y7 s1/1 o1", 100, "x7 y7 s2/2 o0.75", 200, "x7 y7 s5/5 o0 hidden");
            // Visibility appears only at 200 ms, so it is written at the end and not on start.
            Expect(p => p.Minimize(), 0, "x7 y7 s1/1 o1", 200, "x7 y7 s0/0 o0 hidden");
            Expect(p => p.Maximize(), 0, "x7 y7 s0/0 o1", 200, "x7 y7 s1/1 o1");
        }

        [Fact]
        public void StagesFollowOneAnotherAndThenKeepsTheDuration()
        {
            // Stage one runs 0–100 ms. Stage two sets no duration, so it keeps 100 ms and runs
            // 100–200. Stage three waits 50 ms, then runs for 200 ms, from 250 to 450.
            IProgrammaticAnimation animation = new ProgrammaticAnimation()
                .Duration(100).MoveX(0, 10)
                .Then().MoveX(10, 20)
                .Then().Wait(50).Duration(200).MoveX(20, 40).MoveY(0, 2);
            Assert.Equal(450, animation.AnimationLength.Millis);
            // X holds 20 through the wait (200 and 250 ms), is 30 halfway through stage three, and
            // stays at 40 after the end, at 500 ms.
            Assert.Equal(new float[] { 5, 15, 20, 20, 30, 40, 40 }, Xs(animation, 50, 150, 200, 250, 350, 450, 500));
            // A stage gives only the properties it sets.
            Assert.False(At(animation, 150).Position.Y.IsUsed);
            // Y runs from 0 to 2 over 250–450 ms, so at 350 ms it is halfway, at 1.
            Assert.Equal(1, At(animation, 350).Position.Y.Value);
        }

        [Fact]
        public void StageEasingIsLinearUnlessSetAndAPropertysOwnTweenWins()
        {
            Func<IProgrammaticAnimation> move = () => new ProgrammaticAnimation().Duration(100).MoveX(0, 100);
            Assert.Equal(new float[] { 25, 50, 75 }, Xs(move(), 25, 50, 75));
            // The expected values are 100 × eased t. Ease-in is t² (0.25 → 6.25), ease-out is 1 -
            // (1 - t)² (0.25 → 43.75), and ease-in-out is 2t² below the middle and 1 - 2(1 - t)²
            // above it (0.75 → 87.5).
            Assert.Equal(new float[] { 6.25f, 25, 56.25f }, Xs(move().EaseIn(), 25, 50, 75));
            Assert.Equal(new float[] { 43.75f, 75, 93.75f }, Xs(move().EaseOut(), 25, 50, 75));
            Assert.Equal(new float[] { 12.5f, 50, 87.5f }, Xs(move().EaseInOut(), 25, 50, 75));
            // EaseOutCubic at 0.5 is 1 - 0.5³ = 0.875, hence 87.5.
            Assert.Equal(new float[] { 87.5f }, Xs(move().Tween(Tweens.EaseOutCubic), 50));
            // X's own tween overrides the stage's EaseIn, which alone would give 25 at 50 ms.
            Assert.Equal(new float[] { 87.5f }, Xs(move().EaseIn().X.Tween(Tweens.EaseOutCubic).And(), 50));
        }

        [Fact]
        public void AnEndNotSetIsTheRestingValueAndUnsetPropertiesAreUnused()
        {
            // Nothing here involves a component, so each end left unset comes from resting values:
            // position 0, scale 1, opacity 1, rotation 0, colour 1, blur 0. They do not come from
            // the Widget's 7, 3 and 0.5.
            IProgrammaticAnimation animation = new ProgrammaticAnimation().Duration(100)
                .ToX(10).ToScaleXY(5).FromOpacity(0.5f).FromRotationZ(90).ToColor(0, 0.5f, 0).Blur.To(4).And();
            // The order is that of Channels: x, scale x, scale y, opacity, rotation z, red, green,
            // blue, blur.
            Assert.Equal(new float[] { 0, 1, 1, 0.5f, 90, 1, 1, 1, 0 }, Channels(At(animation, 0)));
            Assert.Equal(new float[] { 10, 5, 5, 1, 0, 0, 0.5f, 0, 4 }, Channels(At(animation, 100)));
            AnimationSample sample = At(animation, 50);
            Assert.False(sample.Position.Y.IsUsed || sample.Position.Z.IsUsed || sample.Scale.Z.IsUsed
                || sample.Rotation.X.IsUsed || sample.Rotation.Y.IsUsed || sample.Visible.IsUsed);
        }

        [Fact]
        public void ShowOnStartShowsInTheFirstStageAndHideOnFinishHidesAtTheEnd()
        {
            // ShowOnStart and HideOnFinish are set in the first stage but act across stages.
            // Visible is True through stage one (0–99 ms), unused in stage two, and False at the
            // animation's end, 200 ms.
            IProgrammaticAnimation animation = new ProgrammaticAnimation()
                .Duration(100).ShowOnStart().HideOnFinish().FromX(1).Then().ToX(3);
            Assert.Equal(new string[] { "True", "True", "-", "-", "False" }, Visibles(animation, 0, 99, 100, 199, 200));
            // With a single stage, the same calls give True at 50 ms and False at its end, 100 ms.
            IProgrammaticAnimation single = new ProgrammaticAnimation().Duration(100).ShowOnStart().HideOnFinish();
            Assert.Equal(new string[] { "True", "False" }, Visibles(single, 50, 100));
        }

        [Fact]
        public void BounceLeavesItsValueByTheAmountAndComesBack()
        {
            // With the first two arguments both 1, the value rises by the amount to 1.1 at t = 0.5
            // and is back to 1 at t = 1.
            Func<float, float, float, float> bounce = Tweens.Bounce(0.1f);
            Assert.Equal(1, bounce(1, 1, 0));
            Assert.Equal(1.1, bounce(1, 1, 0.5f), 5);
            Assert.Equal(1, bounce(1, 1, 1), 5);
            // Sampled every 0.05 of t, the value must stay within [1, 1.1], give or take 1e-6.
            for (float t = 0; t <= 1; t += 0.05f)
            {
                Assert.InRange(bounce(1, 1, t), 1 - 1e-6f, 1.1f + 1e-6f);
            }
            // 0 + 8 × (1 - 0.5³) = 8 × 0.875 = 7.
            Assert.Equal(7, Tweens.EaseOutCubic(0, 8, 0.5f));
        }

        [Fact]
        public void ADestroyedComponentIsLeftAloneButTheAnimationStillFinishes()
        {
            AnimationManager manager = new AnimationManager();
            Widget widget = new Widget();
            // The Widget is marked destroyed before animating. Its State must keep the
            // constructor's values, yet the animator must still finish, fire OnFinished once and
            // leave the manager.
            widget.IsDestroyed = true;
            int finished = 0;
            IAnimator animator = manager.Animate(widget, new PelleriaAnimations(manager).Minimize()).OnFinished(() => finished++);
            manager.Update();
            // 250 ms goes past the end of Minimize, at 200 ms.
            animator.Update(new AnimationDeltaTime(250));
            manager.Update();
            Assert.Equal("x7 y7 s3/3 o0.5", widget.State);
            Assert.True(animator.IsFinished);
            Assert.Equal(1, finished);
            Assert.Empty(Animators(manager));
        }

        // Plays the preset through the manager in frames of at most 10 ms and compares the widget
        // at each named time; the last named time is the end of the animation.
        private static void Expect(Func<PelleriaAnimations, IProgrammaticAnimation> preset, params object[] timesAndStates)
        {
            AnimationManager manager = new AnimationManager();
            PelleriaAnimations presets = new PelleriaAnimations(manager);
            Widget widget = new Widget();
            int started = 0;
            int finished = 0;
            // The counters prove that OnStarted and OnFinished each fire exactly once over the
            // whole run.
            IAnimator animator = presets.Animate(widget, preset(presets)).OnStarted(() => started++).OnFinished(() => finished++);
            // The manager's first update measures 0 ms, so it samples the start; started fires there.
            manager.Update();
            Assert.Equal(1, started);
            int now = 0;
            for (int i = 0; i < timesAndStates.Length; i += 2)
            {
                // Frames are at most 10 ms long, so reaching 145 from 0 takes fourteen steps of 10
                // and one of 5. A time equal to the previous one adds no step.
                for (int step; now < (int) timesAndStates[i]; now += step)
                {
                    step = Math.Min(10, (int) timesAndStates[i] - now);
                    animator.Update(new AnimationDeltaTime(step));
                }
                Assert.Equal((string) timesAndStates[i + 1], widget.State);
                // IsFinished must be false at every named time except the last, so the last named
                // time fixes the animation's length.
                Assert.Equal(i == timesAndStates.Length - 2, animator.IsFinished);
            }
            // One more frame past the end and a manager update let the manager drop the finished
            // animator. Both counts must still be 1.
            animator.Update(new AnimationDeltaTime(10));
            manager.Update();
            Assert.Equal(1, finished);
            Assert.Equal(1, started);
            Assert.Empty(Animators(manager));
        }

        private static IList Animators(AnimationManager manager)
        {
            // If the private field is renamed, GetField returns null and every test that calls
            // this throws.
            return (IList) typeof(AnimationManager).GetField("animators", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
        }

        private static AnimationSample At(IAnimation animation, int millis)
        {
            return animation.Sample(new AnimationTime(millis));
        }

        private static float[] Xs(IAnimation animation, params int[] times)
        {
            return Array.ConvertAll(times, t => At(animation, t).Position.X.Value);
        }

        private static string[] Visibles(IAnimation animation, params int[] times)
        {
            // Gives "-" when the sample leaves Visible unused; otherwise it gives bool.ToString,
            // "True" or "False".
            return Array.ConvertAll(times, t => At(animation, t).Visible.IsUsed ? At(animation, t).Visible.Value.ToString() : "-");
        }

        private static float[] Channels(AnimationSample s)
        {
            // This order must match the arrays asserted in the resting-values test.
            return new float[] { s.Position.X.Value, s.Scale.X.Value, s.Scale.Y.Value, s.Opacity.Value, s.Rotation.Z.Value,
                s.Red.Value, s.Green.Value, s.Blue.Value, s.Blur.Value };
        }

        private class Widget : IComponent
        {
            /// <summary>
            /// Stays null until an animation writes Visible, which keeps the State suffix empty.
            /// </summary>
            public bool? Shown;

            public Widget()
            {
                X = 7;
                Y = 7;
                ScaleX = 3;
                ScaleY = 3;
                Opacity = 0.5f;
            }

            public string State
            {
                get
                {
                    // "0.##" rounds to at most two decimals, which hides float error: 1.1f prints
                    // "1.1" and -1080 prints "-1080". The invariant culture keeps the decimal
                    // point a dot.
                    return string.Format(CultureInfo.InvariantCulture, "x{0:0.##} y{1:0.##} s{2:0.##}/{3:0.##} o{4:0.##}{5}",
                        X, Y, ScaleX, ScaleY, Opacity, Shown.HasValue ? (Shown.Value ? " shown" : " hidden") : "");
                }
            }

            public float X { get; set; }
            public float Y { get; set; }
            public float Z { get; set; }
            public float ScaleX { get; set; }
            public float ScaleY { get; set; }
            public float ScaleZ { get; set; }
            public float RotationX { get; set; }
            public float RotationY { get; set; }
            public float RotationZ { get; set; }
            public float Width { get; set; }
            public float Height { get; set; }
            public float Opacity { get; set; }
            public float Blur { get; set; }
            /// <summary>
            /// Reads false while Shown is null or false. Writing it records the value in Shown,
            /// which makes the State suffix appear.
            /// </summary>
            public bool Visible { get { return Shown == true; } set { Shown = value; } }
            public bool Destroyable { get; set; }
            public bool IsDestroyed { get; set; }
            public bool VisibleUncached { get { return Visible; } }
            public string Name { get { return "widget"; } }
            public void SetColor(float red, float green, float blue) { }
            public void SetBottomAnchor(int bottom) { }
            public void SetTopAnchor(int top) { }
            public void SetLeftAnchor(int left) { }
            public void SetRightAnchor(int right) { }
            public void AnchorToMatch(string name) { }
            public void AnchorToMatch(IComponent component) { }
            public void BringToFrontOf(IComponent component) { }
            public List<IComponent> GetChildren() { return null; }
            public Pivot GetPivot() { return Pivot.None; }
            public void Show() { }
            public void Hide() { }
            public void Destroy() { }
            public IButton GetButton(string name, bool disablePeriodAfterClick = true) { return null; }
            public ITextLabel GetTextLabel(string name) { return null; }
            public IImage GetImage(string name) { return null; }
            public ITable GetTable(string name) { return null; }
            public IComponent GetComponent(string name) { return null; }
        }
    }
}
