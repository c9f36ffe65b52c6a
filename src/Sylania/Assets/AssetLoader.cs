using System;
using UnityEngine;
using SLua;

namespace Sylania.Assets
{
    [CustomLuaClass]
    public class AssetLoader:MonoBehaviour
    {
        private IAsset _asset;
        private Action<AssetLoader> _onLoaded;

        public IAsset asset { get { return _asset; } }

        public UnityEngine.Object prototype { get { return _asset != null ? _asset.Get() : null; } }

        /// <summary>
        /// The handler fires immediately if the asset is already loaded, otherwise on its Loaded
        /// event. A null lookup never calls it.
        /// </summary>
        public void LoadAsync(string assetPath, Action<AssetLoader> handler)
        {
            // An asset loaded before is released and no longer calls back.
            OnDestroy();
            _onLoaded = handler;
            _asset = App.GetPackageManager().GetAsset(assetPath, null, false);
            if (_asset != null)
            {
                if (_asset.isDone)
                    _OnAssetLoaded();
                else
                    _asset.Loaded += _OnAssetLoaded;
            }
        }

        /// <summary>
        /// No handler is stored, so completion only updates state. A handler left over from an
        /// earlier LoadAsync still fires; the asset that load took is released.
        /// </summary>
        public void LoadSync(string assetPath)
        {
            Action<AssetLoader> handler = _onLoaded;
            OnDestroy();
            _onLoaded = handler;
            _asset = App.GetPackageManager().GetAsset(assetPath, null, true);
            if (_asset != null)
            {
                if (_asset.isDone)
                    _OnAssetLoaded();
                else
                    _asset.Loaded += _OnAssetLoaded;
            }
        }

        private void _OnAssetLoaded()
        {
            // Cleared after the call, so each load notifies its handler at most once.
            if (_onLoaded != null)
            {
                _onLoaded(this);
                _onLoaded = null;
            }
        }

        private void OnDestroy()
        {
            if (_asset != null)
            {
                _onLoaded = null;
                // Unsubscribing first stops a late Loaded event from calling back into a destroyed
                // loader.
                _asset.Loaded -= _OnAssetLoaded;
                _asset.RemoveRef();
                _asset = null;
            }
        }
    }
}
