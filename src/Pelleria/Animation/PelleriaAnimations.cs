/*
 * Builds preset animation descriptions for UI components on top of an injected animation manager.
 * Each preset method starts from animator.Animation() and chains fluent settings onto it, such as
 * start and end position, scale or opacity, a duration, easing and visibility flags. It then
 * returns the configured IProgrammaticAnimation without running it. Nothing plays until a caller
 * passes a description and a component to Animate, which hands both to the same manager.
 * Multi-step presets use Then() to queue segments that play in order, and Bounce chains per-axis
 * tweens with And().
 */
using Wellelor.Play.Animation;
using Wellelor.Play.Animation.Manager;
using Wellelor.Play.Animation.Player;
using Wellelor.Pelleria.UI;

namespace Wellelor.Pelleria.Animation
{
    public class PelleriaAnimations
    {
        /// <summary>
        /// The manager both creates the builders and runs them, so every method in the class
        /// depends on it.
        /// </summary>
        private readonly IAnimationManager animator;

        public PelleriaAnimations(IAnimationManager animator)
        {
            this.animator = animator;
        }

        public IAnimator Animate(IComponent component, IProgrammaticAnimation animation)
        {
            // Returns the manager's IAnimator for this run, because the description itself holds
            // no component.
            return animator.Animate(component, animation);
        }

        public IProgrammaticAnimation SlideInFromLeftProgrammatic()
        {
            // Slides along X from -1080 to 0 with duration 290 and ease-in-out, with ShowOnStart
            // set. The other three slides mirror it: 1080 to 0 from the right, and 0 to -1080 or 0
            // to 1080 for the slide-outs, all with the same duration and easing.
            IProgrammaticAnimation animation = animator.Animation()
                .FromX(-1080)
                .ToX(0)
                .Duration(290)
                .ShowOnStart()
                .EaseInOut();
            return animation;
        }

        public IProgrammaticAnimation SlideInFromRightProgrammatic()
        {
            IProgrammaticAnimation animation = animator.Animation()
                .FromX(1080)
                .ToX(0)
                .Duration(290)
                .ShowOnStart()
                .EaseInOut();
            return animation;
        }

        public IProgrammaticAnimation SlideOutToLeftProgrammatic()
        {
            // The slide-outs also call ShowOnStart and set no HideOnFinish, unlike Minimize and
            // FadeOutAndZoom.
            IProgrammaticAnimation animation = animator.Animation()
                .FromX(0)
                .ToX(-1080)
                .Duration(290)
                .ShowOnStart()
                .EaseInOut();
            return animation;
        }

        public IProgrammaticAnimation SlideOutToRightProgrammatic()
        {
            IProgrammaticAnimation animation = animator.Animation()
                .FromX(0)
                .ToX(1080)
                .Duration(290)
                .ShowOnStart()
                .EaseInOut();
            return animation;
        }


        public IProgrammaticAnimation SlideYProgrammatic(float startY, float endY, int duration = 200)
        {
            // Changes only Y and sets no ShowOnStart, so the caller picks both ends and the
            // duration, which defaults to 200.
            IProgrammaticAnimation animation = animator.Animation()
                .FromY(startY)
                .ToY(endY)
                .Duration(duration)
                .EaseInOut();
            return animation;
        }


        public IProgrammaticAnimation AppearProgrammatic(int durationScaleUp = 150, int durationScaleDown = 50, float fromScale = 0f, float toScale = 2f)
        {
            // Two segments are joined by Then(): first scale fromScale to toScale over
            // durationScaleUp, then toScale back to 1 over durationScaleDown. With the defaults it
            // grows from 0 to 2 in 150 and settles from 2 to 1 in 50, an overshoot. Passing
            // toScale = 1 turns the second segment into a hold at scale 1.
            var animation = animator.Animation()
                .FromScaleXY(fromScale)
                .ShowOnStart()
                .ToScaleXY(toScale)
                .Duration(durationScaleUp)
                .Then()
                .FromScaleXY(toScale)
                .ToScaleXY(1)
                .Duration(durationScaleDown);
            return animation;
        }

        public IProgrammaticAnimation PopupFromBelowWithFade(int duration = 300)
        {
            // Combines three changes in one segment: scale 0.8 to 1, opacity 0 to 1 and Y -70 to
            // 0, all shaped by EaseOutCubic over the given duration, which defaults to 300.
            var animation = animator.Animation()
                .FromScaleXY(0.8f)
                .ToScaleXY(1)
                .MoveX(0, 0)
                .FromOpacity(0)
                .ToOpacity(1)
                .FromY(-70)
                .ToY(0)
                .Tween(Tweens.EaseOutCubic)
                .Duration(duration);

            return animation;
        }

        public IProgrammaticAnimation PulseAlpha()
        {
            // Duration(500) is set once, before the first segment. The chain holds 18 segments
            // that alternate 1 to 0 and 0 to 1, making nine fade-out and fade-in pairs. Because
            // the count is even, the last segment ends at opacity 1, and adding or removing a
            // single line would leave the component transparent at the end.
            var animation = animator.Animation()
                .Duration(500)
                .ShowOnStart()
                .FromOpacity(1)
                .ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn()
                .Then().FromOpacity(1).ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn()
                .Then().FromOpacity(1).ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn()
                .Then().FromOpacity(1).ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn()
                .Then().FromOpacity(1).ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn()
                .Then().FromOpacity(1).ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn()
                .Then().FromOpacity(1).ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn()
                .Then().FromOpacity(1).ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn()
                .Then().FromOpacity(1).ToOpacity(0).EaseIn()
                .Then().FromOpacity(0).ToOpacity(1).EaseIn();
            return animation;
        }

        public IProgrammaticAnimation Bounce()
        {
            // The same bounce amount, 0.1, goes to ScaleX and ScaleY so both axes use the same
            // tween, over a duration of 160. No From or To scale is set.
            var amount = 0.1f;
            var animation = animator.Animation()
                .ScaleX.Tween(Tweens.Bounce(amount))
                .And()
                .ScaleY.Tween(Tweens.Bounce(amount))
                .And()
                .Duration(160);

            return animation;
        }

        public IProgrammaticAnimation Custom()
        {
            // Returns a bare builder for callers that need settings no preset offers.
            return animator.Animation();
        }

        public IProgrammaticAnimation FadeInAndZoom(int duration = 200)
        {
            // Scale 0 to 1 and opacity 0 to 1 run in one eased-out segment, with a default
            // duration of 200.
            var animation = animator.Animation()
                .Duration(duration)
                .ShowOnStart()
                .FromScaleXY(0)
                .ToScaleXY(1)
                .FromOpacity(0)
                .ToOpacity(1)
                .EaseOut();

            return animation;
        }

        public IProgrammaticAnimation FadeIn(int duration = 200, float toOpacity = 1)
        {
            // toOpacity lets the fade stop short of fully opaque, for example at 0.5.
            var animation = animator.Animation()
                .Duration(duration)
                .ShowOnStart()
                .FromOpacity(0)
                .ToOpacity(toOpacity)
                .EaseOut();

            return animation;
        }

        public IProgrammaticAnimation FadeOut(int duration = 200, float fromOpacity = 1)
        {
            // Mirrors FadeIn: it still calls ShowOnStart and sets no HideOnFinish.
            var animation = animator.Animation()
                .Duration(duration)
                .ShowOnStart()
                .FromOpacity(fromOpacity)
                .ToOpacity(0)
                .EaseOut();

            return animation;
        }

        public IProgrammaticAnimation FadeOutAndZoom(int duration = 200)
        {
            // Sets only the targets, scale 5 and opacity 0, with no From values, and then
            // HideOnFinish.
            var animation = animator.Animation()
                .Duration(duration)
                .ToScaleXY(5)
                .ToOpacity(0)
                .EaseIn()
                .HideOnFinish();

            return animation;
        }

        public IProgrammaticAnimation Minimize(int duration = 200)
        {
            // Unlike FadeOutAndZoom, it states both ends: scale and opacity go from 1 to 0, eased
            // in, and then HideOnFinish.
            var animation = animator.Animation()
                .Duration(duration)
                .FromScaleXY(1)
                .ToScaleXY(0)
                .FromOpacity(1)
                .ToOpacity(0)
                .EaseIn()
                .HideOnFinish();
            return animation;
        }


        public IProgrammaticAnimation Maximize(float toOpacity = 1)
        {
            // The duration is fixed at 200 with no parameter for it. Scale runs 0 to 1, but
            // opacity has only the target toOpacity, and ShowOnStart is not set.
            var animation = animator.Animation()
                .Duration(200)
                .FromScaleXY(0)
                .ToScaleXY(1)
                .ToOpacity(toOpacity)
                .EaseIn();

            return animation;
        }
    }
}
