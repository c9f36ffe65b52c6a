/*
 * Ties an asset's lifetime to a GameObject. SetAsset moves this component's reference from the old
 * asset to the new one and records its path. Awake looks the asset up again from a stored path.
 * OnDestroy drops the reference.
 */
using UnityEngine;
using SLua;

namespace Sylania.Assets
{
    [CustomLuaClass]
    public class AssetHandle : MonoBehaviour
    {
        public string assetPath;

        private IAsset _asset;

        public void SetAsset(IAsset value)
        {
            // Setting the same asset again is ignored, so the count is not raised twice.
            if (_asset != value)
            {
                if (_asset != null)
                    _asset.RemoveRef();

                _asset = value;

                if (_asset != null)
                {
                    _asset.AddRef();
                    assetPath = _asset.path;
                }
                else
                {
                    assetPath = null;
                }
            }
        }

        void Awake()
        {
            if (!string.IsNullOrEmpty(assetPath))
                _asset = App.GetPackageManager().GetAsset(assetPath, null, false);
        }

        void OnDestroy()
        {
            if (_asset != null)
                _asset.RemoveRef();
        }
    }
}
