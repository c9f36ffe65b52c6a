/*
 * Provides static asset-loading helpers for game code and the SLua bridge, plus a table-driven
 * CRC-16 used to validate downloaded packages. Most loaders follow one pattern: ask an
 * IAssetProvider (by default App.GetPackageManager()) for an IAsset, wait for isDone either by
 * subscribing to Loaded or by polling once per frame in a coroutine, hand the result to a callback
 * inside a try/catch that logs to App.GetLogger(), and call RemoveRef to release the asset. The
 * update path reads a package from storage or StreamingAssets, checks its size and CRC with
 * ValidatePackage, and collects the startup packages that fail into a DownloadTask, which
 * DownloadStartup then drives to completion. Scene packages read by ReadSceneInMemory stay
 * referenced in a static dictionary until UnloadSceneAB releases them.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Sylania.Assets
{
    [SLua.CustomLuaClassAttribute]
    public class Helper
    {
        /// <summary>
        /// Reflected, LSB-first CRC-16: a 256-entry lookup table built once, a start value of 0 and
        /// no final XOR on the result.
        /// </summary>
        public static class Crc16
        {
            const ushort polynomial = 0xA001;
            /// <summary>
            /// One entry per possible byte value; the static constructor fills it before
            /// ComputeChecksum first runs.
            /// </summary>
            static readonly ushort[] table = new ushort[256];

            static Crc16()
            {
                // Each entry holds the CRC of the single byte i run bit by bit, so the main loop
                // can then handle a whole byte per lookup.
                for (ushort i = 0; i < table.Length; ++i)
                {
                    ushort value = 0;
                    ushort temp = i;
                    for (byte j = 0; j < 8; ++j)
                    {
                        // Because value starts at 0, this tests whether the low bit of value and
                        // the next bit of i differ; if they do, the register is shifted and XORed
                        // with the polynomial, otherwise it is only shifted.
                        if (((value ^ temp) & 0x0001) != 0)
                        {
                            value = (ushort)((value >> 1) ^ polynomial);
                        }
                        else
                        {
                            value >>= 1;
                        }
                        // Moves the next bit of i into bit 0 for the following pass; after 8
                        // passes every bit of i has been consumed.
                        temp >>= 1;
                    }
                    table[i] = value;
                }
            }

            /// <summary>
            /// Folds in one byte per step: the low byte of crc XOR the input byte picks a table
            /// entry, which is XORed into crc shifted right by 8. An empty array returns 0, and a
            /// null array throws NullReferenceException at bytes.Length. Example: for the single
            /// byte 0x00 the index is 0 and table[0] is 0, so the result is 0.
            /// </summary>
            public static ushort ComputeChecksum(byte[] bytes)
            {
                ushort crc = 0;
                for (int i = 0, n= bytes.Length; i < n; ++i)
                {
                    byte index = (byte)(crc ^ bytes[i]);
                    crc = (ushort)((crc >> 8) ^ table[index]);
                }
                return crc;
            }
        }

        /// <summary>
        /// Null or empty input gives string.Empty, not "0". Otherwise the CRC becomes lowercase hex
        /// with no zero padding, so a CRC of 0x0A1B becomes "a1b".
        /// </summary>
        public static string ComputeHash(byte[] bytes)
        {
            return (bytes != null && bytes.Length > 0) ? Crc16.ComputeChecksum(bytes).ToString("x") : string.Empty;
        }

        /// <summary>
        /// The length check runs before the CRC, so a wrong-sized array is rejected without being
        /// hashed.
        /// </summary>
        public static bool CheckBytes(byte[] bytes, int size, string hash)
        {
            return bytes != null && bytes.Length == size && CheckBytes(bytes, hash);
        }

        /// <summary>
        /// Builds the string exactly as ComputeHash does and compares ordinally, so the expected
        /// hash must be lowercase and unpadded. A null hash never matches, and null or empty bytes
        /// match only an empty hash.
        /// </summary>
        public static bool CheckBytes(byte[] bytes, string hash)
        {
            string s = (bytes != null && bytes.Length > 0) ? Crc16.ComputeChecksum(bytes).ToString("x") : string.Empty;
            return hash == s;
        }
        
        #region GameObject
        
        /// <summary>
        /// Uses the package manager as the provider.
        /// </summary>
        public static void Instantiate(string assetPath, System.Action<GameObject> callback)
        {
            Instantiate(App.GetPackageManager(), assetPath, callback);
        }

        /// <summary>
        /// When the provider returns no asset, the callback is never invoked. Otherwise the clone
        /// is made either at once, if the asset is already loaded, or later from the asset's Loaded
        /// event.
        /// </summary>
        public static void Instantiate(IAssetProvider provider, string assetPath, System.Action<GameObject> callback)
        {
            IAsset asset = provider.GetAsset(assetPath, typeof(GameObject));
            if (asset != null)
            {
                System.Action _callback = () =>
                {
                    // A failed load leaves Get returning null, so go stays null and no clone is
                    // made.
                    UnityEngine.Object obj = asset.Get();
                    GameObject go = obj != null ? UnityEngine.Object.Instantiate(obj) as GameObject : null;

                    // An asset that failed to load gives the callback null, as WaitForInstantiate does.
                    if (go != null)
                    {
                        // Attaches the loaded asset to the new instance through an AssetHandle
                        // component.
                        AssetHandle handle = go.AddComponent<AssetHandle>();
                        handle.SetAsset(asset);
                    }

                    // Releases the reference that pairs with GetAsset above, and does so before
                    // the callback runs, so the callback cannot skip it by throwing.
                    asset.RemoveRef();

                    // A throwing callback is logged instead of escaping into Loaded's invoker or
                    // into this method's caller.
                    try
                    {
                        callback(go);
                    }
                    catch (Exception e)
                    {
                        App.GetLogger().Error("Assets",  "Helper", e);
                    }
                };

                // On this path the callback has already run by the time Instantiate returns.
                if (asset.isDone)
                {
                    _callback();
                }
                else
                {
                    asset.Loaded += _callback;
                }
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload with a null parent.
        /// </summary>
        public static IEnumerator WaitForInstantiate(string assetPath, System.Action<GameObject> callback)
        {
            return WaitForInstantiate(assetPath, null, callback);
        }

        public static IEnumerator WaitForInstantiate(string assetPath, Transform parent, System.Action<GameObject> callback)
        {
            return WaitForInstantiate(App.GetPackageManager(), assetPath, parent, callback);
        }

        /// <summary>
        /// Coroutine form: polls isDone once per frame rather than subscribing to Loaded. The
        /// callback may be null here. Every outcome where the provider returns no asset, or where
        /// the loaded object is not a GameObject, ends with callback(null).
        /// </summary>
        public static IEnumerator WaitForInstantiate(IAssetProvider provider, string assetPath, Transform parent, System.Action<GameObject> callback)
        {
            IAsset asset = provider.GetAsset(assetPath, typeof(GameObject));
            if (asset != null)
            {
                while (!asset.isDone)
                {
                    yield return null;
                }

                // A loaded object of another type becomes null under the as cast and takes the
                // failure path below.
                GameObject fab = asset.Get() as GameObject;
                if (fab != null)
                {
                    GameObject go = UnityEngine.Object.Instantiate(fab) as GameObject;
                    AssetHandle handle = go.AddComponent<AssetHandle>();
                    // Keeps the prefab's name instead of the "(Clone)" suffix that
                    // Object.Instantiate adds.
                    go.name = fab.name;
                    handle.SetAsset(asset);

                    // The handle has received the asset before this call's own reference is
                    // dropped.
                    asset.RemoveRef();
                    go.AttachTo(parent);

                    try
                    {
                        if (callback != null)
                        {
                            callback(go);
                        }
                    }
                    catch (Exception e)
                    {
                        App.GetLogger().Error("Assets",  "Helper", e);
                    }
                    // Stops here so the success path does not reach the callback(null) at the end.
                    yield break;
                }

                // On the failure path the reference is still released before falling through to
                // callback(null).
                asset.RemoveRef();
            }

            try
            {
                if (callback != null)
                {
                    callback(null);
                }
            }
            catch (Exception e)
            {
                App.GetLogger().Error("Assets",  "Helper", e);
            }
        }

        #endregion
        #region Load Asset

        public static bool ms_SyncLoad = false;

        /// <summary>
        /// Defaults the requested type to GameObject.
        /// </summary>
        public static IEnumerator WaitForAsset(string assetPath, System.Action<IAsset> callback)
        {
            return WaitForAsset(App.GetPackageManager(), assetPath, typeof(GameObject), callback);
        }

        public static IEnumerator WaitForAsset(string assetPath, System.Type assetType, System.Action<IAsset> callback)
        {
            return WaitForAsset(App.GetPackageManager(), assetPath, assetType, callback);
        }

        /// <summary>
        /// The callback receives the asset while this call still holds its reference; RemoveRef
        /// runs only after the callback returns, even if it throws. A null asset gives
        /// callback(null) straight away, without waiting a frame.
        /// </summary>
        public static IEnumerator WaitForAsset(IAssetProvider provider, string assetPath, System.Type assetType, System.Action<IAsset> callback)
        {
            IAsset asset = provider.GetAsset(assetPath, assetType);
            if (asset != null)
            {
                while (!asset.isDone)
                {
                    yield return null;
                }

                try
                {
                    callback(asset);
                }
                catch (Exception e)
                {
                    App.GetLogger().Error("Assets", "Helper", e);
                }

                asset.RemoveRef();
                yield break;
            }

            try
            {
                callback(null);
            }
            catch (Exception e)
            {
                App.GetLogger().Error("Assets", "Helper", e);
            }
        }
        
        
        /// <summary>
        /// Passes a null type to GetAsset and uses the event pattern. A missing asset means the
        /// callback never runs; otherwise it gets the IAsset and the reference is released after it
        /// returns.
        /// </summary>
        public static void LoadAsset(string assetPath, System.Action<IAsset> callback)
        {
            IAsset asset = App.GetPackageManager().GetAsset(assetPath, null);
            if (asset != null)
            {
                Action _callback = () =>
                {
                    try
                    {
                        callback(asset);
                    }
                    catch (Exception e)
                    {
                        App.GetLogger().Error("Assets", "Helper", e);
                    }

                    asset.RemoveRef();
                };

                if (asset.isDone)
                {
                    _callback();
                }
                else
                {
                    asset.Loaded += _callback;
                }
            }
        }

        /// <summary>
        /// Loads a TextAsset and passes its text, or null when Get yields no TextAsset. The
        /// callback is skipped entirely when GetAsset returns null.
        /// </summary>
        public static void LoadText(string assetPath, System.Action<string> callback)
        {
            IAsset asset = App.GetPackageManager().GetAsset(assetPath, typeof(TextAsset));
            if (asset != null)
            {
                System.Action _callback = () =>
                {
                    TextAsset txt = asset.Get() as TextAsset;
                    try
                    {
                        callback(txt != null ? txt.text : null);
                    }
                    catch (Exception e)
                    {
                        App.GetLogger().Error("Assets", "Helper", e);
                    }

                    asset.RemoveRef();
                };

                if (asset.isDone)
                {
                    _callback();
                }
                else
                {
                    asset.Loaded += _callback;
                }
            }
        }
        
        /// <summary>
        /// Same flow as LoadText, but passes the TextAsset's raw bytes.
        /// </summary>
        public static void LoadBytes(string assetPath, System.Action<byte[]> callback)
        {
            IAsset asset = App.GetPackageManager().GetAsset(assetPath, typeof(TextAsset));
            if (asset != null)
            {
                System.Action _callback = () =>
                {
                    TextAsset txt = asset.Get() as TextAsset;
                    try
                    {
                        callback(txt != null ? txt.bytes : null);
                    }
                    catch (Exception e)
                    {
                        App.GetLogger().Error("Assets", "Helper", e);
                    }

                    asset.RemoveRef();
                };

                if (asset.isDone)
                {
                    _callback();
                }
                else
                {
                    asset.Loaded += _callback;
                }
            }
        }
        
        /// <summary>
        /// Synchronous: takes the third GetAsset argument as true and reads Get() at once, with no
        /// wait on isDone or Loaded. It returns null when there is no asset or no TextAsset.
        /// </summary>
        public static byte[] ReadAllBytes(string assetPath)
        {
            IAsset asset = App.GetPackageManager().GetAsset(assetPath, typeof(TextAsset), true);
            if (asset != null)
            {
                TextAsset txt = asset.Get() as TextAsset;
                byte[] bytes = txt != null ? txt.bytes : null;

                asset.RemoveRef();
                return bytes;
            }

            return null;
        }
        
        /// <summary>
        /// Skips the package manager and reads through the app file system, decoding as UTF-8; a
        /// null result from LoadFile gives null.
        /// </summary>
        public static string ReadAllTextFS(string assetPath)
        {
            byte[] bytes = App.GetFileSystem().LoadFile(assetPath);
            return bytes != null ? Encoding.UTF8.GetString(bytes) : null;
        }

        /// <summary>
        /// Text counterpart of ReadAllBytes, with the same immediate read and the same null cases.
        /// </summary>
        public static string ReadAllText(string assetPath)
        {
            IAsset asset = App.GetPackageManager().GetAsset(assetPath, typeof(TextAsset), true);
            if (asset != null)
            {
                TextAsset txt = asset.Get() as TextAsset;
                string text = txt != null ? txt.text : null;

                asset.RemoveRef();
                return text;
            }

            return null;
        }

        #endregion
        #region StreamingAssets

        public static string GetStreamingAssetsPath()
        {
            if (Application.isEditor)
            {
                return string.Format("file://{0}/StreamingAssets/", Application.dataPath);
            }

            switch (Application.platform)
            {
            case RuntimePlatform.WindowsPlayer:
                return string.Format("file://{0}/StreamingAssets/", Application.dataPath);
            case RuntimePlatform.OSXPlayer:
                return string.Format("file://{0}/Resources/Data/StreamingAssets/", Application.dataPath);
            case RuntimePlatform.IPhonePlayer:
                return string.Format("file:///{0}/Raw/", Application.dataPath).Replace(" ", "%20");
            case RuntimePlatform.Android:
                return string.Format("jar:file://{0}!/assets/", Application.dataPath);
            default:
                throw new NotImplementedException(Application.platform.ToString());
            }
        }
        
        /// <summary>
        /// Same per-platform roots as GetStreamingAssetsPath with "AssetBundles/" appended; used
        /// for WWW reads of packages.
        /// </summary>
        public static string GetStreamingAssetsPackagePath()
        {
            if (Application.isEditor)
            {
                return string.Format("file://{0}/StreamingAssets/{1}", Application.dataPath, "AssetBundles/");
            }

            switch (Application.platform)
            {
            case RuntimePlatform.WindowsPlayer:
                return string.Format("file://{0}/StreamingAssets/{1}", Application.dataPath, "AssetBundles/");
            case RuntimePlatform.OSXPlayer:
                return string.Format("file://{0}/Resources/Data/StreamingAssets/{1}", Application.dataPath, "AssetBundles/");
            case RuntimePlatform.IPhonePlayer:
                return string.Format("file:///{0}/Raw/{1}", Application.dataPath, "AssetBundles/").Replace(" ", "%20");
            case RuntimePlatform.Android:
                return string.Format("jar:file://{0}!/assets/{1}", Application.dataPath, "AssetBundles/");
            default:
                throw new NotImplementedException(Application.platform.ToString());
            }
        }

        /// <summary>
        /// Plain file paths with no URL scheme and no %20 escaping, for AssetBundle.LoadFromFile.
        /// On Android the result takes the form &lt;dataPath&gt;!assets/AssetBundles/, with no
        /// slash after the "!".
        /// </summary>
        public static string GetStreamingAssetsPackagePathWithoutPrefix()
        {
            if (Application.isEditor)
            {
                return string.Format("{0}/StreamingAssets/{1}", Application.dataPath, "AssetBundles/");
            }

            switch (Application.platform)
            {
            case RuntimePlatform.WindowsPlayer:
                return string.Format("{0}/StreamingAssets/{1}", Application.dataPath, "AssetBundles/");
            case RuntimePlatform.OSXPlayer:
                return string.Format("{0}/Resources/Data/StreamingAssets/{1}", Application.dataPath, "AssetBundles/");
            case RuntimePlatform.IPhonePlayer:
                return string.Format("{0}/Raw/{1}", Application.dataPath, "AssetBundles/");
            case RuntimePlatform.Android:
                return string.Format("{0}{1}{2}", Application.dataPath, "!assets/", "AssetBundles/");
            default:
                throw new NotImplementedException(Application.platform.ToString());
            }
        }

        /// <summary>
        /// Scheme-free form of the StreamingAssets root, built with the same per-platform rules as
        /// above.
        /// </summary>
        public static string GetStreamingAssetsPathWithoutPrefix()
        {
            if (Application.isEditor)
            {
                return string.Format("{0}/StreamingAssets/", Application.dataPath);
            }

            switch (Application.platform)
            {
            case RuntimePlatform.WindowsPlayer:
                return string.Format("{0}/StreamingAssets/", Application.dataPath);
            case RuntimePlatform.OSXPlayer:
                return string.Format("{0}/Resources/Data/StreamingAssets/", Application.dataPath);
            case RuntimePlatform.IPhonePlayer:
                return string.Format("{0}/Raw/", Application.dataPath);
            case RuntimePlatform.Android:
                return string.Format("{0}{1}", Application.dataPath, "!assets/");
            default:
                throw new NotImplementedException(Application.platform.ToString());
            }
        }

        
        #endregion
        #region For Update

        /// <summary>
        /// The file name is appended directly to App.GetStoragePath(), so that path must already
        /// end in a separator. An exception from LoadFromFile is logged and gives null.
        /// </summary>
        public static AssetBundle ReadABFromStorage(string fileName)
        {
            string filePath = string.Format("{0}{1}", App.GetStoragePath(), fileName);
            try
            {
                return AssetBundle.LoadFromFile(filePath);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogErrorFormat("fail to read AB from file {0}: {1}", filePath, e);
            }
            return null;
        }

        /// <summary>
        /// Async variant: returns the Unity request, or null if starting the load throws.
        /// </summary>
        public static AssetBundleCreateRequest ReadABFromStorageAsync(string fileName)
        {
            string filePath = string.Format("{0}{1}", App.GetStoragePath(), fileName);
            try
            {
                return AssetBundle.LoadFromFileAsync(filePath);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogErrorFormat("fail to read AB from file {0}: {1}", filePath, e);
            }
            return null;
        }
        
        /// <summary>
        /// Reads a bundle from the scheme-free StreamingAssets package path, which LoadFromFile
        /// needs in place of a URL.
        /// </summary>
        public static AssetBundle ReadABFromStreamingAssets(string fileName)
        {
            string filePath = string.Format("{0}{1}", GetStreamingAssetsPackagePathWithoutPrefix(), fileName);
            try
            {
                return AssetBundle.LoadFromFile(filePath);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogErrorFormat("fail to read AB from file {0}: {1}", filePath, e);
            }
            return null;
        }

        public static AssetBundleCreateRequest ReadABFromStreamingAssetsAsync(string fileName)
        {
            string filePath = string.Format("{0}{1}", GetStreamingAssetsPackagePathWithoutPrefix(), fileName);
            try
            {
                return AssetBundle.LoadFromFileAsync(filePath);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogErrorFormat("fail to read AB from file {0}: {1}", filePath, e);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Returns the stored file only when it exists, its length equals packageSize and its CRC
        /// matches packageHash; in every other case it returns null. The size is checked from
        /// FileInfo before the whole file is read, and any I/O exception is logged instead of
        /// thrown.
        /// </summary>
        public static byte[] ReadStorageSafe(string fileName, int packageSize, string packageHash)
        {
            // Starts empty so the error log still has a value if building the path throws.
            string filePath = string.Empty;
            try
            {
                filePath = string.Format("{0}{1}", App.GetStoragePath(), fileName);
                if (File.Exists(filePath))
                {
                    FileInfo info = new FileInfo(filePath);
                    if (info.Length == packageSize)
                    {
                        byte[] bytes = File.ReadAllBytes(filePath);
                        if (CheckBytes(bytes, packageHash))
                        {
                            return bytes;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogErrorFormat("fail to read storage {0}: {1}", filePath, e);
            }

            return null;
        }

        /// <summary>
        /// Tries the storage copy first. If that fails, it reads the StreamingAssets copy through
        /// WWW and applies the same size and hash check, and finally reports failure. The callback
        /// gets the bytes and true only on success.
        /// </summary>
        public static IEnumerator ValidatePackage(VersionData.PackageData package, System.Action<VersionData.PackageData, byte[], bool> callback)
        {
            byte[] bytes = ReadStorageSafe(package.name, package.size, package.hash);
            if (bytes != null)
            {
                App.GetLogger().Info("Assets", "Helper", "validate ReadStorageSafe ok {0}, {1}", package.name, package.hash);
                
                try
                {
                    callback(package, bytes, true);
                }
                catch (Exception e)
                {
                    App.GetLogger().Error("Assets", "Helper", e);
                }
                yield break;
            }
            else
            {
                // WWW needs the URL form, so this uses the prefixed package path.
                string filePath = string.Format("{0}{1}", GetStreamingAssetsPackagePath(), package.name);
                using (WWW www = new WWW(filePath))
                {
                    // Yielding the WWW suspends the coroutine until the request finishes.
                    yield return www;

                    if (www.error == null)
                    {
                        bytes = www.bytes;
                        // Bytes from StreamingAssets get the same size and CRC check as the
                        // storage copy.
                        if (CheckBytes(bytes, package.size, package.hash))
                        {
                            App.GetLogger().Info("Assets", "Helper", "validate ReadStreamingAssets ok {0}, {1}", package.name, package.hash);
                            
                            callback(package, bytes, true);
                            yield break;
                        }
                    }
                }
            }

            // Reached when the StreamingAssets read errors or fails the check.
            try
            {
                callback(package, null, false);
            }
            catch (Exception e)
            {
                App.GetLogger().Error("Assets", "Helper", e);
            }
        }

        /// <summary>
        /// Runs ValidatePackage in order for each startup bundle, then each startup archive, and
        /// finally hands the DownloadTask to the callback. Null arrays count as empty. Bundles that
        /// fail are queued for download, valid ones need nothing more, and valid archives are
        /// loaded into the file system.
        /// </summary>
        public static IEnumerator GetDownloadTask(VersionData data, Action<DownloadTask> callback)
        {
            VersionData.BundleData[] bundles = data.bundles;
            // Counts are taken once here, and a null array gives 0 so its loop is skipped.
            int bsize = bundles != null ? bundles.Length : 0;

            VersionData.ArchiveData[] archives = data.archives;
            int asize = archives != null ? archives.Length : 0;

            DownloadTask task = new DownloadTask();

            for (int i = 0; i < bsize; ++i)
            {
                VersionData.BundleData bundle = bundles[i];
                // Packages not marked startup are left out of this pass entirely.
                if (bundle.startup)
                {
                    // Yielding the nested enumerator makes Unity run ValidatePackage to completion
                    // before the next package, so checks happen one at a time and the lambda fires
                    // before the loop continues.
                    yield return ValidatePackage(bundle, (p, bytes, isValid) =>
                    {
                        if (!isValid)
                        {
                            task.AddPackage(bundle);
                        }
                    });
                }
            }

            for (int i = 0; i < asize; ++i)
            {
                VersionData.ArchiveData archive = archives[i];
                if(archive.startup)
                {
                    yield return ValidatePackage(archive, (p, bytes, isValid) =>
                    {
                        if (isValid)
                        {
                            // A valid archive is handed to the file system along with the bytes
                            // already read, so they are not read again.
                            App.GetFileSystem().Reload(p.name, bytes, p.hash);
                        }
                        else
                        {
                            task.AddPackage(archive);
                        }
                    });
                }
            }

            // Called only after every startup package has been checked.
            try
            {
                callback(task);
            }
            catch(Exception e)
            {
                App.GetLogger().Error("Assets", "Helper", e);
            }
        }

        /// <summary>
        /// For each queued package, gets it from the package manager and polls once per frame until
        /// isDone, which also waits on its dependencies. It records progress and invokes the
        /// callback on every poll and once more at the end, then reports the outcome to the task
        /// and releases the package.
        /// </summary>
        public static IEnumerator DownloadStartup(DownloadTask task, System.Action callback)
        {
            // The count is read once, so packages added to the task after the loop starts are not
            // visited.
            for (int i = 0, size = task.count; i < size; ++i)
            {
                VersionData.PackageData pkg_data = task.GetPackage(i);
                Package package = App.GetPackageManager().GetPackage(pkg_data);
                // When GetPackage returns null, that entry is skipped and AddLoaded is never
                // called for it.
                if (package != null)
                {
                    while (!package.isDone)
                    {
                        task.SetLoadingProgress(pkg_data, package.progress);

                        try
                        {
                            if (callback != null)
                            {
                                callback();
                            }
                        }
                        catch (Exception e)
                        {
                            App.GetLogger().Error("Assets", "Helper", e);
                        }

                        yield return null;
                    }

                    // One more report after completion, so the last progress value (1.0 when
                    // Package.OnLoaded has run) reaches the task and the callback.
                    task.SetLoadingProgress(pkg_data, package.progress);

                    try
                    {
                        if (callback != null)
                        {
                            callback();
                        }
                    }
                    catch (Exception e)
                    {
                        App.GetLogger().Error("Assets", "Helper", e);
                    }

                    // Success or failure goes to the task before the reference taken by GetPackage
                    // is released.
                    task.AddLoaded(pkg_data, package.isError);
                    package.RemoveRef();
                }
            }
        }

        #region StreamingAssets

        /// <summary>
        /// Reads a file under StreamingAssets/AssetBundles through WWW; any WWW error gives the
        /// callback null.
        /// </summary>
        public static IEnumerator ReadStreamingAssets(string fileName, System.Action<byte[]> callback)
        {
            string srcFilePath = string.Format("{0}{1}", GetStreamingAssetsPackagePath(), fileName);
            using (WWW www = new WWW(srcFilePath))
            {
                yield return www;

                try
                {
                    callback(www.error != null ? null : www.bytes);
                }
                catch (Exception e)
                {
                    App.GetLogger().Error("Assets", "Helper", e);
                }
            }
        }

        public static IEnumerator ReadStreamingAssetsText(string fileName, System.Action<string> callback)
        {
            string srcFilePath = string.Format("{0}{1}", GetStreamingAssetsPath(), fileName);
            using (WWW www = new WWW(srcFilePath))
            {
                yield return www;

                try
                {
                    callback(www.error != null ? null : www.text);
                }
                catch (Exception e)
                {
                    App.GetLogger().Error("Assets", "Helper", e);
                }
            }
        }

        /// <summary>
        /// Copies a package from StreamingAssets/AssetBundles into the storage path and reports
        /// true only if the read had no error and the write returned true.
        /// </summary>
        public static IEnumerator CopyStreamingAssets(string fileName, System.Action<bool> callback)
        {
            string dstFilePath = string.Format("{0}{1}", App.GetStoragePath(), fileName);
            string srcFilePath = string.Format("{0}{1}", GetStreamingAssetsPackagePath(), fileName);
            using (WWW www = new WWW(srcFilePath))
            {
                yield return www;

                // Because of the short-circuit, nothing is written when the WWW request errors.
                bool result = www.error == null && FileUtils.WriteAllBytes(dstFilePath, www.bytes);
                if (result)
                {
                    UnityEngine.Debug.LogFormat("copy {0} to {1}", fileName, dstFilePath);
                }
                else
                {
                    UnityEngine.Debug.LogErrorFormat("copy failed {0} to {1}", fileName, dstFilePath);
                }

                try
                {
                    if (callback != null)
                    {
                        callback(result);
                    }
                }
                catch (Exception e)
                {
                    App.GetLogger().Error("Assets", "Helper", e);
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps a lowercased scene package name to the package this class holds one reference on,
        /// until UnloadSceneAB releases it.
        /// </summary>
        private static Dictionary<string, Package> ms_ScenePackage = new Dictionary<string, Package>();

        /// <summary>
        /// Lowercases the name so it matches the keys used by UnloadSceneAB. If GetPackage returns
        /// null it logs and ends without calling the callback. Otherwise it polls each frame and,
        /// once the package is done, stores it and invokes the callback.
        /// </summary>
        public static IEnumerator ReadSceneInMemory(string sceneAssetName, System.Action callback)
        {
            sceneAssetName = sceneAssetName.ToLower();
            Package p = App.GetPackageManager().GetPackage(sceneAssetName);
            if(p == null)
            {
                Debug.LogError("Failed to read scene:" + sceneAssetName);
                yield break;
            }
            while (true)
            {
                // Yields before the first check, so the callback runs at least one frame later
                // even if the package is already done.
                yield return null;
                if (p.isDone)
                {
                    // A scene read before and not unloaded gives up its earlier reference.
                    UnloadSceneAB(sceneAssetName);
                    ms_ScenePackage[sceneAssetName] = p;
                    
                    if (callback != null)
                    {
                        callback();
                    }
                    break;
                }                
            }
        }

        /// <summary>
        /// Lowercases the name so lookups match regardless of case. It releases the stored
        /// reference and drops the entry, and an unknown name does nothing.
        /// </summary>
        public static void UnloadSceneAB(string sceneAssetName)
        {
            sceneAssetName = sceneAssetName.ToLower();
            Package p = null;
            if(ms_ScenePackage.TryGetValue(sceneAssetName, out p))
            {
                p.RemoveRef();
                ms_ScenePackage.Remove(sceneAssetName);
            }
        }
    }
}
