namespace Wellelor.Play.Animation
{
    /// <summary>
    /// The values of an animation at one point in time. Rotation is in degrees.
    /// </summary>
    public struct AnimationSample
    {
        public AnimationValue<bool> Visible;
        public AnimationVector3 Position;
        public AnimationVector3 Rotation;
        public AnimationVector3 Scale;
        public AnimationValue<float> Blur;
        public AnimationValue<float> Opacity;
        public AnimationValue<float> Red;
        public AnimationValue<float> Green;
        public AnimationValue<float> Blue;
    }
}
