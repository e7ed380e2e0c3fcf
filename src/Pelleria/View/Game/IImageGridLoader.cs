/*
 * Loads an image for a GridInfo, either full or as a thumbnail of the given size, and passes the
 * result to the callback.
 */
using System;

namespace Wellelor.Pelleria.View.Game
{
    public interface IImageGridLoader {
        void Load(GridInfo gri, Action<ImageFileDO> callback, bool fullImage, int thumbnailWidth, int thumbnailHeight);
    }
}
