/*
 * A pixel texture that can be filled with a color and have other textures drawn into it at integer
 * positions, either whole or from a source rectangle. It can be resized, have a region cleared,
 * and be destroyed. Data exposes its contents as bytes.
 */
using UnityEngine;

namespace Wellelor.Pelleria.UI
{
    public interface ITexture
    {
        byte[] Data { get; }

        void DrawBackground(IColor color);

        void DrawImage(ITexture texture, int destX, int destY);

        void DrawImage(ITexture texture, int srcX, int srcY, int width, int height, int destX, int destY);

        void Resize(int newWidth, int newHeight);

        void ClearImage(int startX, int startY, int width, int height);

        void Destroy();
    }
}
