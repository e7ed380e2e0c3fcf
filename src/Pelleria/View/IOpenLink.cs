/*
 * A single-method abstraction for opening a Uri.
 */
using System;

namespace Wellelor.Pelleria.View
{
    public interface IOpenLink
    {
        void OpenLink(Uri url);
    }
}
