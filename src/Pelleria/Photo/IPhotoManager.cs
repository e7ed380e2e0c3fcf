/*
 * Asks the user for a photo and delivers it to a callback either as a string or as bytes.
 */
using System;

namespace Wellelor.Pelleria.Photo
{
    public interface IPhotoManager
    {
        void PromtForPhoto(Action<string> imageLoadedCallback, string filename = "albumImage.jpg");

        /// <summary>
        /// A lambda whose body fits both string and byte[] makes the call ambiguous, so state its
        /// parameter type.
        /// </summary>
        void PromtForPhoto(Action<byte[]> imageLoadedAsByteArrayCallback, string filename = "albumImage.jpg");
    }
}
