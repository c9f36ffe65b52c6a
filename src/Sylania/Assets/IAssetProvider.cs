using System;

namespace Sylania.Assets
{
    public interface IAssetProvider
    {
        /// <summary>
        /// Returns the asset with one reference held for the caller, or null when the path is unknown.
        /// </summary>
        IAsset GetAsset(string assetPath, Type assetType, bool immediate = false);
    }
}
