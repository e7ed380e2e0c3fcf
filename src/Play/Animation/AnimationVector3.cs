/*
 * Three independent channels; an axis that is left unset stays unused, and that axis of the
 * component is left alone.
 */
namespace Wellelor.Play.Animation
{
    public struct AnimationVector3
    {
        public AnimationValue<float> X;
        public AnimationValue<float> Y;
        public AnimationValue<float> Z;
    }
}
