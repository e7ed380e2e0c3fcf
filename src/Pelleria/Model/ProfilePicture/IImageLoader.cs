/*
 * Fetches image bytes from a URL and delivers them to a callback.
 */
using System;

namespace Wellelor.Pelleria.Model.ProfilePicture
{
    public interface IImageLoader
    {
        void FetchPicture(Uri url, Action<byte[]> callback);
    }
}
