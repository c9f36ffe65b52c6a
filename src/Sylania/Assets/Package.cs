/*
 * Represents one loadable package that its IPackageManager drives: it holds the AssetBundle once
 * loaded, load progress and error state, a cache of Asset objects by name, and the packages it
 * depends on. The manager reports progress through OnLoading and completion through OnLoaded, and
 * GetAsset asks the manager to load each newly cached asset. A reference count guards its
 * lifetime: when RemoveRef brings it to zero, the package releases its dependencies, unloads its
 * bundle and removes itself from the manager.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;

namespace Sylania.Assets
{
    [SLua.CustomLuaClassAttribute]
    public class Package
    {
        public bool isFileNotFound;

        #region internal

        /// <summary>
        /// Starts at 0, so the creator must call AddRef; the count reaching 0 in RemoveRef is what
        /// unloads the package.
        /// </summary>
        private int _ref = 0;

        #endregion

        private VersionData.PackageData _data;

        private string _name;
        private int _priority;
        private int _size;
        private string _hash;

        private bool _isError;
        private bool _isDone;
        private float _progress;

        private IPackageManager _mgr;
        private AssetBundle _assetBundle;
        private Dictionary<string, Asset> _assets = new Dictionary<string, Asset>();
        private List<Package> _dependencies;
        
        public VersionData.PackageData data { get { return _data; } }
        public string name { get { return _name; } }
        public int priority { get { return _priority; } }
        public int size { get { return _size; } }
        public string hash { get { return _hash; } }
        public float progress { get { return _progress; } }
        public bool isError { get { return _isError; } }
        /// <summary>
        /// True only once this package's own load and each direct dependency's own load have
        /// finished. Dependencies are checked through their _isDone field, so their own
        /// dependencies are not consulted.
        /// </summary>
        public bool isDone { get { return _isDone && _IsDependenciesDone(); } }
        /**
         * 依赖资源并非全部完成
         */
        private bool _IsDependenciesDone()
        {
            // A null list means no dependencies were ever added.
            if (_dependencies == null)
            {
                return true;
            }
            for (int i = 0, size = _dependencies.Count; i < size; ++i)
            {
                if (!_dependencies[i]._isDone)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies name, size, priority and hash from the version data; no loading starts here.
        /// </summary>
        public Package(IPackageManager mgr, VersionData.PackageData data)
        {
            _mgr = mgr;
            _data = data;
            _name = data.name;
            _size = data.size;
            _priority = data.priority;
            _hash = data.hash;
        }
        
        /**
         * 添加依赖资源
         */
        public void AddDependency(Package package)
        {
            // Ignoring itself prevents the package from holding a reference on itself.
            if (package == this)
            {
                return;
            }

            // The list is created on the first add, so the Contains check only applies from the
            // second add onward.
            if (_dependencies == null)
            {
                _dependencies = new List<Package>();
            }
            else if (_dependencies.Contains(package))
            {
                // A duplicate returns before AddRef, so each dependency carries exactly one
                // reference from this package, which RemoveRef releases.
                return;
            }

            package.AddRef();
            _dependencies.Add(package);
        }

        /// <summary>
        /// Returns the cached Asset for assetName, creating and caching it on first request. Every
        /// call adds a reference. A new asset starts loading right away, synchronously from the
        /// current bundle when immediate is set or asynchronously through the manager otherwise. A
        /// cached asset is loaded synchronously only when immediate is set and it is neither done
        /// nor already loading.
        /// </summary>
        public Asset GetAsset(string assetName, string assetPath, Type assetType, bool immediate)
        {
            Asset asset;
            if (!_assets.TryGetValue(assetName, out asset))
            {
                asset = new Asset(this, assetName, assetPath, assetType);
                asset.AddRef();
                _assets[asset.name] = asset;

                if (immediate)
                    _mgr.LoadAssetSync(asset, _assetBundle);
                else
                    _mgr.LoadAssetAsync(asset);
            }
            else
            {
                asset.AddRef();

                if (immediate)
                {
                    if(!asset.isDone && !asset.isLoading)
                        _mgr.LoadAssetSync(asset, _assetBundle);
                }
            }

            return asset;
        }

        /// <summary>
        /// The manager is told first, then the cache entry is dropped; a name missing from the
        /// cache is logged as an error.
        /// </summary>
        public void RemoveAsset(Asset asset)
        {
            _mgr.RemoveAsset(asset);

            if (!_assets.Remove(asset.name))
            {
                Debug.LogErrorFormat("failed remove {0} {1}", asset, this);
            }
        }

        #region internal 

        /// <summary>
        /// Returns null until a bundle has been loaded, and again after RemoveRef unloads it.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return _assetBundle != null ? _assetBundle.LoadAssetAsync(name) : null;
        }

        public AssetBundleRequest LoadAssetAsync(string name, System.Type type)
        {
            return _assetBundle != null ? _assetBundle.LoadAssetAsync(name, type) : null;
        }

        public void OnLoading(float progress)
        {
            _progress = progress;
        }

        /// <summary>
        /// Finishes without a bundle: progress becomes 1, the package is done and no error is set.
        /// </summary>
        public void OnLoaded()
        {
            OnLoading(1.0f);

            _assetBundle = null;
            _isDone = true;
            _isError = false;
        }

        /// <summary>
        /// A null bundle still counts as done, but is flagged as an error.
        /// </summary>
        public void OnLoaded(AssetBundle assetBundle)
        {
            OnLoading(1.0f);

            _assetBundle = assetBundle;
            _isDone = true;
            _isError = _assetBundle == null;

            App.GetLogger().Info("Assets", "Package", "OnLoaded {0} isError {1} assetBundle {2}", data.name, _isError, assetBundle);
        }

        #endregion
        #region ref
        
        public void AddRef() { _ref++; }
        /// <summary>
        /// Pins the count at 65535, so only that many RemoveRef calls would bring it to zero.
        /// </summary>
        public void ConstPackage() { _ref = ushort.MaxValue;}
        public void RemoveRef()
        {
            _ref--;
            if (_ref == 0)
            {
                App.GetLogger().Info("Assets", "Package", "unload package {0}",  this);

                if (_dependencies != null)
                {
                    for (int i = 0, size = _dependencies.Count; i < size; ++i)
                    {
                        _dependencies[i].RemoveRef();
                    }

                    _dependencies.Clear();
                    _dependencies = null;
                }

                if (_assetBundle != null)
                {
                    // Unload(true) also destroys objects already loaded from the bundle.
                    _assetBundle.Unload(true);
                    _assetBundle = null;
                }

                _mgr.RemovePackage(this);
            }
        }
        
        #endregion

        /// <summary>
        /// Formats as name:hash, the form used in the log lines above.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}:{1}", _name, _hash);
        }
    }
}
