/*
 * Declares asset lookup by name for files, brand parameter files and textures, together with the
 * aspect ratio and screen size classes used for assets.
 */
using Wellelor.Pelleria.UI;

namespace Wellelor.Pelleria.Asset
{
    public enum AspectRatio
    {
        WIDE = 0,
        NORMAL = 1,
        TALL = 2,
    }

    public interface IAssetManager
    {
        string GetFile(string name);

        string GetBrandParameterFile(string name);

        ITexture GetTexture(string name);

        /// <summary>
        /// Reports which of WIDE, NORMAL or TALL applies.
        /// </summary>
        AspectRatio AspectRatio { get; }
    }

    public enum ScreenSize
    {
        SMALL = 0,
        MEDIUM = 1,
        LARGE = 2,
    }
}
