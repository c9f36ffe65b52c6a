using UnityEngine;

namespace Sylania.Assets
{
    /// <summary>
    /// What a Package asks of the one that loaded it.
    /// </summary>
    public interface IPackageManager
    {
        void LoadAssetSync(Asset asset, AssetBundle assetBundle);
        void LoadAssetAsync(Asset asset);
        void RemoveAsset(Asset asset);
        void RemovePackage(Package package);
    }
}
