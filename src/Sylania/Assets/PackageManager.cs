using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace Sylania.Assets
{
    /// <summary>
    /// Loads the AssetBundles of VersionData packages from storage (when the stored copy matches
    /// size and hash) or from StreamingAssets, into refcounted Packages shared with their
    /// dependencies. Assets of the bundles it was given are served from them; every other path goes
    /// to the file system's provider (ZipFileSystem, the bundles inside core.zip). It is created
    /// before the file system, so the file system is only looked up when an asset is asked for.
    /// An archive (ArchiveData) is no bundle: one in storage is mounted in the file system.
    /// </summary>
    [CustomLuaClass]
    public class PackageManager : IAssetProvider, IPackageManager
    {
        private MonoBehaviour _host;
        private bool _useAssetDatabase;

        /// <summary>
        /// Every package data given to GetPackage, by name; dependencies are resolved from here.
        /// </summary>
        private Dictionary<string, VersionData.PackageData> _datas = new Dictionary<string, VersionData.PackageData>();
        private Dictionary<string, Package> _packages = new Dictionary<string, Package>();

        public PackageManager(MonoBehaviour host, bool useAssetDatabase)
        {
            _host = host;
            _useAssetDatabase = useAssetDatabase;
        }

        public IAsset GetAsset(string assetPath, Type assetType, bool immediate = false)
        {
            VersionData.BundleData bundleData;
            VersionData.AssetData assetData;
            if (!_useAssetDatabase && FindAssetData(assetPath, out bundleData, out assetData))
            {
                Package package = GetPackage(bundleData, immediate);
                Asset asset = package.GetAsset(assetData.name, assetData.path, assetType, immediate);
                // The asset holds its own reference on the package.
                package.RemoveRef();
                return asset;
            }

            IAssetProvider provider = App.GetFileSystem() as IAssetProvider;
            return provider != null ? provider.GetAsset(assetPath, assetType, immediate) : null;
        }

        /// <summary>
        /// The package with one reference held for the caller; it loads on the host in the frames
        /// that follow (progress, isDone, isError).
        /// </summary>
        public Package GetPackage(VersionData.PackageData packageData)
        {
            return GetPackage(packageData, false);
        }

        /// <summary>
        /// A package by bundle name, among those given to GetPackage before; null when unknown.
        /// </summary>
        public Package GetPackage(string bundleName)
        {
            VersionData.PackageData packageData;
            return _datas.TryGetValue(bundleName, out packageData) ? GetPackage(packageData, false) : null;
        }

        public void Close()
        {
            _packages.Clear();
            _datas.Clear();
        }

        private bool FindAssetData(string path, out VersionData.BundleData bundleData, out VersionData.AssetData assetData)
        {
            foreach (var kv in _datas)
            {
                bundleData = kv.Value as VersionData.BundleData;
                if (bundleData != null && bundleData.assets != null)
                {
                    foreach (VersionData.AssetData asset in bundleData.assets)
                    {
                        if (asset.path == path)
                        {
                            assetData = asset;
                            return true;
                        }
                    }
                }
            }
            bundleData = null;
            assetData = null;
            return false;
        }

        private Package GetPackage(VersionData.PackageData packageData, bool immediate)
        {
            _datas[packageData.name] = packageData;

            Package package;
            if (_packages.TryGetValue(packageData.name, out package))
            {
                package.AddRef();
                return package;
            }

            package = new Package(this, packageData);
            package.AddRef();
            // Registered before the dependencies, so a dependency cycle ends here.
            _packages[packageData.name] = package;

            VersionData.BundleData bundleData = packageData as VersionData.BundleData;
            if (bundleData != null && bundleData.dependencies != null)
            {
                foreach (string dependenceName in bundleData.dependencies)
                {
                    VersionData.PackageData dependenceData;
                    if (_datas.TryGetValue(dependenceName, out dependenceData))
                    {
                        Package dependence = GetPackage(dependenceData, immediate);
                        package.AddDependency(dependence);
                        dependence.RemoveRef();
                    }
                    else
                    {
                        App.GetLogger().Error("Assets", "PackageManager", "no version data of dependence {0} of {1}", dependenceName, packageData.name);
                    }
                }
            }

            byte[] bytes = Helper.ReadStorageSafe(package.name, package.size, package.hash);
            bool inStorage = bytes != null;
            if (packageData is VersionData.ArchiveData)
            {
                // As GetDownloadTask does with an archive already in storage.
                if (inStorage)
                {
                    App.GetFileSystem().Reload(package.name, bytes, package.hash);
                    package.OnLoaded();
                }
                else
                {
                    package.OnLoaded(null);
                }
            }
            else if (immediate)
            {
                package.OnLoaded(inStorage ? Helper.ReadABFromStorage(package.name) : Helper.ReadABFromStreamingAssets(package.name));
            }
            else
            {
                _host.StartCoroutine(_LoadPackage(package, inStorage ? Helper.ReadABFromStorageAsync(package.name) : Helper.ReadABFromStreamingAssetsAsync(package.name)));
            }
            return package;
        }

        private IEnumerator _LoadPackage(Package package, AssetBundleCreateRequest request)
        {
            AssetBundle assetBundle = null;
            if (request != null)
            {
                while (!request.isDone)
                {
                    package.OnLoading(request.progress);
                    yield return null;
                }
                assetBundle = request.assetBundle;
            }

            Package current;
            if (_packages.TryGetValue(package.name, out current) && current == package)
            {
                package.OnLoaded(assetBundle);
            }
            else if (assetBundle != null)
            {
                // Released (or closed) while loading: nobody holds the bundle any more.
                assetBundle.Unload(true);
            }
        }

        public void LoadAssetSync(Asset asset, AssetBundle assetBundle)
        {
            // A package still loading has no bundle yet: the asset then loads when it is done.
            if (assetBundle == null)
            {
                LoadAssetAsync(asset);
                return;
            }
            try
            {
                asset.OnLoaded(asset.type != null ? assetBundle.LoadAsset(asset.name, asset.type) : assetBundle.LoadAsset(asset.name));
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                asset.OnLoaded(null);
            }
        }

        public void LoadAssetAsync(Asset asset)
        {
            _host.StartCoroutine(_LoadAsset(asset));
        }

        private IEnumerator _LoadAsset(Asset asset)
        {
            Package package = asset.package;
            while (!package.isDone)
            {
                yield return null;
            }

            AssetBundleRequest request = asset.type != null ? package.LoadAssetAsync(asset.name, asset.type) : package.LoadAssetAsync(asset.name);
            if (request == null)
            {
                asset.OnLoaded(null);
                yield break;
            }
            while (!request.isDone)
            {
                asset.OnLoading(request.progress);
                yield return null;
            }
            asset.OnLoaded(request.asset);
        }

        public void RemoveAsset(Asset asset)
        {
        }

        public void RemovePackage(Package package)
        {
            Package current;
            if (_packages.TryGetValue(package.name, out current) && current == package)
            {
                _packages.Remove(package.name);
            }
        }
    }
}
