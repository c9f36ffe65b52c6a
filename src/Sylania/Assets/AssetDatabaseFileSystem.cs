/*
 * Serves files straight from disk paths through System.IO for the asset-database mode. Package,
 * write and reload operations do nothing, Open and AddSubFileSystem report success, and GetAsset
 * returns no asset.
 */
using System.IO;
using UnityEngine;
using System;

namespace Sylania.Assets
{
    public class AssetDatabaseFileSystem : IFileSystem, IAssetProvider
    {
        public AssetDatabaseFileSystem()
        {
        }

        public string name { get { return "!AssetDatabase"; } }

        public bool AddSubFileSystem(string fileName, byte[] fileBytes){ return true; }

        public void Close() { }

        public IAsset GetAsset(string assetPath, Type assetType, bool immediate)
        {
            return null;
        }

        public bool FindFile(string path) { return File.Exists(path); }

        public byte[] LoadFile(string path)
        {
            // A null or empty path, and any read failure such as a missing file or denied access,
            // gives null instead of an exception.
            if (string.IsNullOrEmpty(path))
                return null;

            try
            {
                return File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Reload(string fileName, byte[] fileBytes, string fileHash)
        {
        }

        public void BeginWrite(string fileName) { }

        public void EndWrite(string fileName, byte[] fileBytes)
        {
        }

        public bool Open() { return true; }
    }
}
