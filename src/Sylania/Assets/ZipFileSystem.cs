/*
 * Serves files and Unity asset bundles out of zip archives held in memory. Each archive is opened
 * from a byte array and stored in _subFS under its file name, next to a hash of those bytes, and
 * FindFile and LoadFile search the open archives in turn. When the archive named at construction
 * is opened, its index.json is parsed into _indexer, which maps asset paths to bundles and bundles
 * to their dependencies. GetAsset finds an asset in that index and builds or reuses a
 * reference-counted Package for its bundle and each dependency. It then reads the bundle bytes
 * from the archives and loads the asset synchronously, so no asset can be found until the index
 * archive is open.
 */
using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

using ICSharpCode.SharpZipLib.Zip;

using Sylania.Async;

namespace Sylania.Assets
{
    public class ZipFileSystem : IFileSystem, IPackageManager, IAssetProvider
    {
        /// <summary>
        /// Name of the archive whose index.json becomes _indexer; only an archive opened under
        /// exactly this name is read as the index.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Hash of the bytes each open archive was opened from, so Reload can skip an unchanged
        /// archive.
        /// </summary>
        private Dictionary<string, string> _hash = new Dictionary<string, string>();
        /// <summary>
        /// Open archives keyed by file name; closing one leaves its key with a null value, which
        /// every lookup skips.
        /// </summary>
        private Dictionary<string, ZipFile> _subFS = new Dictionary<string, ZipFile>();

        /// <summary>
        /// Packages already created, keyed by bundle name, so each bundle is built and loaded once
        /// while it stays registered.
        /// </summary>
        private Dictionary<string, Package> _packages = new Dictionary<string, Package>();

        /// <summary>
        /// Parsed index.json of the main archive; it stays null until that archive opens, or when
        /// the archive has no index.json.
        /// </summary>
        private SimpleVersion _indexer;

        public ZipFileSystem(string fileName)
        {
            _fileName = fileName;
        }

        public string name
        {
            get
            {
                return _fileName;
            }
        }

        /// <summary>
        /// Replaces any archive already open under fileName, then opens the new bytes; returns
        /// false if the bytes can't be opened as a zip.
        /// </summary>
        public bool AddSubFileSystem(string fileName, byte[] fileBytes)
        {
            ZipFile zipFile;
            // The log line is written only when the name was seen before, whether the old archive
            // was still open or already closed.
            if(_subFS.TryGetValue(fileName, out zipFile))
            {
                if(zipFile != null)
                {
                    zipFile.Close();
                    _subFS[fileName] = null;
                    _hash.Remove(fileName);
                }
                App.GetLogger().Info("Assets", "ZipFileSystem", "AddSubFileSystem {0}", fileName);
            }

            // A name equal to _fileName makes this archive the index source, so re-adding the main
            // archive re-reads index.json.
            if(!OpenZipFile(fileName, fileBytes, fileName == _fileName))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Closes the archive but keeps its key with a null value, and drops its hash so a later
        /// Reload with any hash reopens it.
        /// </summary>
        public void CloseSubFileSystem(string fileName)
        {
            ZipFile zipFile;
            if(_subFS.TryGetValue(fileName, out zipFile))
            {
                if(zipFile != null)
                {
                    zipFile.Close();
                    _subFS[fileName] = null;
                    _hash.Remove(fileName);
                }
            }
        }

        /// <summary>
        /// Returns true if any open archive has an entry at path; the false argument keeps the
        /// match case-sensitive.
        /// </summary>
        public bool FindFile(string path)
        {
            if (_subFS.Count > 0)
            {
                foreach (var kv in _subFS)
                {
                    ZipFile zipFile = kv.Value;
                    if (zipFile != null)
                    {
                        int index = zipFile.FindEntry(path, false);
                        if (index >= 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the bytes from the first open archive, in the dictionary's enumeration order,
        /// that holds path, or null if none does; closed archives give null and are passed over.
        /// </summary>
        public byte[] LoadFile(string path)
        {
            if(_subFS.Count > 0)
            {
                foreach(var kv in _subFS)
                {

                    byte[] bytes = LoadFromFile(kv.Value, path);
                    if (bytes != null)
                    {
                        return bytes;
                    }
                }
            }
            return null;
        }

        public byte[] LoadFromFile(ZipFile zip, string path)
        {
            byte[] bytes;
            if (TryGetBuffer(zip, path, out bytes))
            {
                return bytes;
            }
            return null;
        }

        /// <summary>
        /// Reads a whole entry into a new array; buffer is null and the result false when the
        /// archive is null or has no such entry.
        /// </summary>
        public bool TryGetBuffer(ZipFile zipFile, string path, out byte[] buffer)
        {
            if (zipFile != null)
            {
                // The password is set on every lookup, before GetEntry, whichever archive is
                // passed in.
                zipFile.Password = "A_Pass_Word";

                ZipEntry entry = zipFile.GetEntry(path);
                if (entry != null)
                {
                    using (Stream s = zipFile.GetInputStream(entry))
                    {
                        // The buffer is sized from the entry's uncompressed size and read in full.
                        buffer = new byte[entry.Size];
                        ICSharpCode.SharpZipLib.Core.StreamUtils.ReadFully(s, buffer);
                        return true;
                    }
                }
            }
            buffer = null;
            return false;
        }

        /// <summary>
        /// Closes every archive and forgets the index and hashes; _packages is not touched here.
        /// </summary>
        public void Close()
        {
            _indexer = null;
            foreach (var kv in _subFS)
            {
                ZipFile zipFile = kv.Value;
                if (zipFile != null)
                {
                    zipFile.Close();
                }
            }
            _subFS.Clear();
            _hash.Clear();
        }

        /// <summary>
        /// Skips the reopen only when a stored hash exists and equals fileHash; a name that was
        /// never opened, was closed or failed to open is always reopened.
        /// </summary>
        public void Reload(string fileName, byte[] fileBytes, string fileHash)
        {
            string oldFileHash;
            if (_hash.TryGetValue(fileName, out oldFileHash) && oldFileHash == fileHash)
            {
                return;
            }
            App.GetLogger().Info("Assets", "ZipFileSystem", "Reload {0} #{1}", fileName, fileHash);
            // BeginWrite closes the old archive first, so the close inside AddSubFileSystem finds
            // a null value and does nothing.
            BeginWrite(fileName);
            EndWrite(fileName, fileBytes);
        }

        public void BeginWrite(string fileName)
        {
            CloseSubFileSystem(fileName);
        }

        public void EndWrite(string fileName, byte[] fileBytes)
        {
            AddSubFileSystem(fileName, fileBytes);
        }

        private bool OpenZipFile(string fileName, byte[] fileBytes, bool isIndexer)
        {
            // The bytes are wrapped in a MemoryStream that the ZipFile then owns.
            if(OpenZipFile(fileName, new MemoryStream(fileBytes), isIndexer))
            {
                // The hash is stored only after a successful open, so a failed reload leaves no
                // hash and a retry with the same bytes is not skipped.
                _hash[fileName] = Helper.ComputeHash(fileBytes);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the ZipFile and, for the index archive, reads index.json directly from it, since
        /// it isn't in _subFS yet; any exception closes the stream and returns false.
        /// </summary>
        private bool OpenZipFile(string fileName, Stream stream, bool isIndexer)
        {
            try
            {
                ZipFile zipFile = new ZipFile(stream);
                // Closing the ZipFile later also closes the underlying stream.
                zipFile.IsStreamOwner = true;

                if (isIndexer)
                {
                    byte[] indexerBytes = LoadFromFile(zipFile, "index.json");
                    if (indexerBytes != null)
                    {
                        // If this parse throws, the catch runs before the archive is stored, so a
                        // bad index leaves the archive unregistered and _indexer unchanged.
                        _indexer = JsonUtils.FromBytes<SimpleVersion>(indexerBytes);
                    }
                    else
                    {
                        _indexer = null;
                    }
                }
                // Registration happens only after the index step succeeds, so a failed open never
                // leaves a half-read archive in _subFS.
                _subFS[fileName] = zipFile;

                App.GetLogger().Info("Assets", "ZipFileSystem", "OpenZipFile {0}", fileName);

                return true;
            }
            catch (Exception e)
            {
                if (stream != null)
                {
                    stream.Close();
                    stream = null;
                }
                Debug.LogError(e);

                return false;
            }
        }

        /// <summary>
        /// Linear search of every asset in every bundle; the first bundle holding an asset whose
        /// path matches exactly wins, and both outputs are null on a miss.
        /// </summary>
        private bool GetAssetData(string path, out VersionData.AssetData assetData, out VersionData.BundleData packageData)
        {
            assetData = null;
            packageData = null;

            if (_indexer != null)
            {
                if (_indexer.bundles != null)
                {
                    foreach(VersionData.BundleData bundle in _indexer.bundles)
                    {
                        if(bundle.assets != null)
                        {
                            foreach(VersionData.AssetData asset in bundle.assets)
                            {
                                if (asset.path == path)
                                {
                                    packageData = bundle;
                                    assetData = asset;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the index is missing or has no asset at assetPath; otherwise the
        /// package ref taken by GetPackage is released again after the asset is requested.
        /// </summary>
        public IAsset GetAsset(string assetPath, Type assetType, bool immediate)
        {
            VersionData.AssetData assetData;
            VersionData.BundleData packageData;
            if (GetAssetData(assetPath, out assetData, out packageData))
            {
                Package package = GetPackage(packageData);

                //这里不释放ref，是为了让加载进的包，不要自动释放掉被加载的资源
                //或者限定，只有主动加载资源的时候才会自动释放包，被链接的时候不会释放。
                Asset asset = package.GetAsset(assetData.name, assetData.path, assetType, true);

                package.RemoveRef();  //这句话确实挺破坏洞感的。但是这里是引用计数管理的问题。

                return asset;
            }
            return null;
        }

        /// <summary>
        /// Finds a bundle by exact name. It is reached only through GetPackage, which runs after
        /// GetAssetData has seen a non-null _indexer.
        /// </summary>
        private VersionData.BundleData GetPackageData(string packageName)
        {
            if(_indexer.bundles != null)
            {
                for (int i = 0, l = _indexer.bundles.Length; i < l; ++i)
                {
                    VersionData.BundleData bundle = _indexer.bundles[i];
                    if (bundle.name == packageName)
                    {
                        return bundle;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a package with one extra reference for the caller. A cached package is returned
        /// at once, even if its bundle failed to load.
        /// </summary>
        private Package GetPackage(VersionData.BundleData packageData)
        {

            Package package;
            if(_packages.TryGetValue(packageData.name, out package))
            {
                package.AddRef();
                return package;
            }

            package = new Package(this, packageData);
            package.AddRef();
            // The package is cached before its dependencies are resolved, so a dependency chain
            // that leads back to this bundle finds it in the cache instead of recursing forever.
            _packages[packageData.name] = package;
            if(packageData.dependencies != null)
            {
                for(int i=0, l=packageData.dependencies.Length; i < l; ++i)
                {
                    // A dependency name missing from the index is logged and skipped; the package
                    // is still built without it.
                    VersionData.BundleData dependenceData = GetPackageData(packageData.dependencies[i]);
                    if(dependenceData != null)
                    {
                        Package dependence = GetPackage(dependenceData);
                        if(dependence != null)
                        {
                            package.AddDependency(dependence);
                            // Releases the reference the recursive GetPackage call took, once the
                            // dependency is attached.
                            dependence.RemoveRef();
                        }
                        else
                        {
                            App.GetLogger().Error("Assets", "ZipFileSystem", "无法生成Package 实例 {0}", dependenceData);
                        }
                    }
                    else
                    {
                        App.GetLogger().Error("Assets", "ZipFileSystem", "找不到依赖Package的版本信息 {0}", packageData.dependencies[i]);
                    }
                }
            }

            // The bundle name serves as the entry path inside the archives; missing bytes or a
            // load exception both complete the package with a null bundle.
            byte[] bytes = LoadFile(packageData.name);
            if(bytes != null)
            {
                try
                {
                    AssetBundle assetBundle = AssetBundle.LoadFromMemory(bytes);
                    package.OnLoaded(assetBundle);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    package.OnLoaded(null);
                }
            }
            else
            {
                package.OnLoaded(null);
            }
            return package;
        }

        /// <summary>
        /// Loads by name, typed when asset.type is set. With a null bundle, nothing is called on
        /// asset.
        /// </summary>
        public void LoadAssetSync(Asset asset, AssetBundle assetBundle)
        {
            if (assetBundle != null)
            {
                try
                {
                    UnityEngine.Object unityObject = asset.type != null ? assetBundle.LoadAsset(asset.name, asset.type) : assetBundle.LoadAsset(asset.name);
                    asset.OnLoaded(unityObject);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    asset.OnLoaded(null);
                }
            }
        }

        /// <summary>
        /// Completes the asset at once with null, so waiters are released, and logs that async
        /// loads aren't supported here.
        /// </summary>
        public void LoadAssetAsync(Asset asset)
        {
            asset.OnLoaded(null);
            App.GetLogger().Warn("Assets", "ZipFileSystem", "zip filesystem don't support async load {0}", asset.path);
        }

        public void RemoveAsset(Asset asset)
        {
        }

        /// <summary>
        /// Unregisters the package by name; an unknown name is only logged.
        /// </summary>
        public void RemovePackage(Package package)
        {
            if (!_packages.Remove(package.name))
            {
                App.GetLogger().Error("Assets", "ZipFileSystem", "failed zip.RemovePackage: {0}", package);
            }
        }
    }
}
