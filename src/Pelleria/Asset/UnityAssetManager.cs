using UnityEngine;
using Wellelor.Pelleria.UI;

namespace Wellelor.Pelleria.Asset
{
    /// <summary>
    /// Reads the files that ship in Unity's Resources; brand files are kept under Brand/. No
    /// textures ship there, so GetTexture finds none.
    /// </summary>
    public class UnityAssetManager : IAssetManager
    {
        public string GetFile(string name)
        {
            TextAsset asset = Resources.Load<TextAsset>(name);
            return asset == null ? null : asset.text;
        }

        public string GetBrandParameterFile(string name)
        {
            return GetFile("Brand/" + name);
        }

        public ITexture GetTexture(string name)
        {
            return null;
        }

        /// <summary>
        /// Height over width: under 1.5 is WIDE, over 1.8 is TALL.
        /// </summary>
        public AspectRatio AspectRatio
        {
            get
            {
                float ratio = (float)Screen.height / Screen.width;
                if (ratio < 1.5f)
                    return AspectRatio.WIDE;
                if (ratio > 1.8f)
                    return AspectRatio.TALL;
                return AspectRatio.NORMAL;
            }
        }
    }
}
