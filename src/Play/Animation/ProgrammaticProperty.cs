using System;

namespace Wellelor.Play.Animation
{
    /// <summary>
    /// One property of one stage. It is used once From, To or Tween is set; an end that is not set
    /// is the property's resting value, because the animation cannot read the component.
    /// </summary>
    public class ProgrammaticProperty : IProgrammaticProperty
    {
        private readonly IProgrammaticAnimation animation;
        private readonly float restingValue;

        private bool fromIsSet;
        private bool toIsSet;
        private float from;
        private float to;
        private Func<float, float, float, float> tween;

        public ProgrammaticProperty(IProgrammaticAnimation animation, float restingValue)
        {
            this.animation = animation;
            this.restingValue = restingValue;
        }

        public IProgrammaticProperty From(float value)
        {
            from = value;
            fromIsSet = true;
            return this;
        }

        public IProgrammaticProperty To(float value)
        {
            to = value;
            toIsSet = true;
            return this;
        }

        public IProgrammaticProperty Tween(Func<float, float, float, float> tween)
        {
            this.tween = tween;
            return this;
        }

        public IProgrammaticAnimation And()
        {
            return animation;
        }

        /// <summary>
        /// The property's own tween wins over the stage's easing.
        /// </summary>
        internal AnimationValue<float> Sample(float progress, Func<float, float, float, float> stageTween)
        {
            if ((!fromIsSet) && (!toIsSet) && (tween == null))
            {
                return new AnimationValue<float>();
            }
            float start = fromIsSet ? from : restingValue;
            float end = toIsSet ? to : restingValue;
            Func<float, float, float, float> used = tween != null ? tween : stageTween;
            return new AnimationValue<float>(used(start, end, progress));
        }
    }
}
