/*
 * Fetches a texture for a Uri and hands it to the callback instead of returning it.
 */
using System;

namespace Wellelor.Pelleria.UI
{
    public interface IProfilePictureTextures
    {
        void FetchTexture(Uri url, Action<ITexture> callback);
    }
}
