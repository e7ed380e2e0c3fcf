/*
 * An image component whose texture can be swapped or set by sprite name. It can be tinted, given a
 * top-to-bottom gradient, faded with SetAlpha, or cropped through a UV rectangle given as x, y,
 * width and height.
 */
using UnityEngine;

namespace Wellelor.Pelleria.UI
{
    public interface IImage : IComponent
    {
        ITexture Texture { get; set; }

        void SetSpriteName(string name);

        void SetGradient(IColor topColor, IColor bottomColor);

        void RemoveMaterial();

        void SetColor(IColor color);

        void CalculateAndSetHighlightColorFrom(IColor color);

        void SetAlpha(float alpha);

        void SetUVRect(float x, float y, float width, float height);
    }
}
