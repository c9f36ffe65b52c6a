using System;
using UnityEngine;
using UnityEngine.UI;
using Sylania.Assets;

namespace Sylania.UI
{
    /// <summary>
    /// Keeps the sprite asset an Image shows referenced, and releases it when another one replaces
    /// it or the object is destroyed. A newer Load on the same Image wins over an older one still
    /// loading.
    /// </summary>
    public class SpriteHandle : MonoBehaviour
    {
        private IAsset _asset;
        private IAsset _loading;
        private Action _onLoaded;

        /// <summary>
        /// Sets image.sprite to the Sprite at assetPath once it is loaded, then calls callback
        /// (may be null). An unknown path changes nothing and never calls back.
        /// </summary>
        public static SpriteHandle Load(Image image, string assetPath, Action callback)
        {
            SpriteHandle handle = image.gameObject.GetComponent<SpriteHandle>();
            if (handle == null)
                handle = image.gameObject.AddComponent<SpriteHandle>();
            handle._Load(image, assetPath, callback);
            return handle;
        }

        private void _Load(Image image, string assetPath, Action callback)
        {
            _CancelLoading();
            IAsset asset = App.GetPackageManager().GetAsset(assetPath, typeof(Sprite));
            if (asset == null)
                return;

            _loading = asset;
            _onLoaded = () =>
            {
                _loading = null;
                _onLoaded = null;
                if (_asset != null)
                    _asset.RemoveRef();
                _asset = asset;
                image.sprite = asset.Get() as Sprite;
                if (callback != null)
                    callback();
            };
            if (asset.isDone)
                _onLoaded();
            else
                asset.Loaded += _onLoaded;
        }

        private void _CancelLoading()
        {
            if (_loading != null)
            {
                _loading.Loaded -= _onLoaded;
                _loading.RemoveRef();
                _loading = null;
                _onLoaded = null;
            }
        }

        void OnDestroy()
        {
            _CancelLoading();
            if (_asset != null)
            {
                _asset.RemoveRef();
                _asset = null;
            }
        }
    }
}
