/*
 * Declares a fluent builder for programmatic animations. Setters for position, scale, rotation,
 * colour, opacity, timing and easing each return the animation, so calls can be chained. A
 * per-property builder sets From, To and Tween values, and its And method returns to the parent
 * animation. A finished animation is read by sampling it at an AnimationTime within
 * AnimationLength.
 */
using System;

namespace Wellelor.Play.Animation
{
    public interface IAnimation
    {
        /// <summary>
        /// Returns the animated values at the given point in time.
        /// </summary>
        AnimationSample Sample(AnimationTime time);

        /// <summary>
        /// Total running time, which bounds the times passed to Sample.
        /// </summary>
        AnimationTime AnimationLength { get; }
    }

    public interface IProgrammaticAnimation : IAnimation
    {
        /// <summary>
        /// Per-property builders; each value is set through the From, To and Tween methods of
        /// IProgrammaticProperty.
        /// </summary>
        IProgrammaticProperty X { get; }

        IProgrammaticProperty Y { get; }

        IProgrammaticProperty Z { get; }

        IProgrammaticProperty ScaleX { get; }

        IProgrammaticProperty Red { get; }

        IProgrammaticProperty Green { get; }

        IProgrammaticProperty Blue { get; }

        IProgrammaticProperty ScaleY { get; }

        IProgrammaticProperty ScaleZ { get; }

        IProgrammaticProperty RotationX { get; }

        IProgrammaticProperty RotationY { get; }

        IProgrammaticProperty RotationZ { get; }

        IProgrammaticProperty Opacity { get; }

        IProgrammaticProperty Blur { get; }

        /// <summary>
        /// Time arguments are whole milliseconds as int.
        /// </summary>
        IProgrammaticAnimation Duration(int millis);

        IProgrammaticAnimation Wait(int millis);

        /// <summary>
        /// A single scale value is applied to both X and Y.
        /// </summary>
        IProgrammaticAnimation FromScaleXY(float scale);

        IProgrammaticAnimation ToScaleXY(float scale);

        IProgrammaticAnimation FromX(float x);

        IProgrammaticAnimation ToX(float x);

        /// <summary>
        /// Takes the start and end values in one call, alongside the separate FromX and ToX
        /// setters.
        /// </summary>
        IProgrammaticAnimation MoveX(float fromX, float toX);

        IProgrammaticAnimation FromY(float y);

        /// <summary>
        /// Colour is given as separate red, green and blue floats.
        /// </summary>
        IProgrammaticAnimation FromColor(float red, float green, float blue);

        IProgrammaticAnimation ToColor(float red, float green, float blue);

        IProgrammaticAnimation ToY(float y);

        IProgrammaticAnimation MoveY(float fromY, float toY);

        IProgrammaticAnimation FromZ(float z);

        IProgrammaticAnimation ToZ(float z);

        IProgrammaticAnimation FromOpacity(float opacity);

        IProgrammaticAnimation ToOpacity(float opacity);

        IProgrammaticAnimation FadeOpacity(float fromOpacity, float toOpacity);

        /// <summary>
        /// Rotation values are given in degrees.
        /// </summary>
        IProgrammaticAnimation FromRotationX(float degrees);

        IProgrammaticAnimation ToRotationX(float degrees);

        IProgrammaticAnimation FromRotationY(float degrees);

        IProgrammaticAnimation ToRotationY(float degrees);

        IProgrammaticAnimation FromRotationZ(float degrees);

        IProgrammaticAnimation ToRotationZ(float degrees);

        /// <summary>
        /// Takes a custom easing function with three float inputs and one float output, next to the
        /// ready-made EaseIn, EaseOut and EaseInOut.
        /// </summary>
        IProgrammaticAnimation Tween(Func<float, float, float, float> tween);

        IProgrammaticAnimation EaseIn();

        IProgrammaticAnimation EaseOut();

        IProgrammaticAnimation EaseInOut();

        IProgrammaticAnimation ShowOnStart();

        IProgrammaticAnimation HideOnFinish();

        /// <summary>
        /// Returns an animation so that chaining can continue after this step.
        /// </summary>
        IProgrammaticAnimation Then();

        IProgrammaticAnimation DebugName(string name);
    }

    /// <summary>
    /// Builder for one animated property; From, To and Tween return the property so they can be
    /// chained.
    /// </summary>
    public interface IProgrammaticProperty
    {
        IProgrammaticProperty From(float value);

        IProgrammaticProperty To(float value);

        IProgrammaticProperty Tween(Func<float, float, float, float> tween);

        /// <summary>
        /// Ends the property chain and returns the animation so chaining can continue there.
        /// </summary>
        IProgrammaticAnimation And();
    }
}
