using System;
using SLua;

namespace Sylania.Assets
{
    /// <summary>
    /// The package list of a version, read by JsonUtility: bundles (AssetBundles) and archives (zips).
    /// </summary>
    [Serializable]
    [CustomLuaClass]
    public class VersionData
    {
        [Serializable]
        public class PackageData
        {
            public string name;
            public int size;
            public int priority;
            /// <summary>Helper.ComputeHash of the file.</summary>
            public string hash;
        }

        [Serializable]
        public class AssetData
        {
            public string name;
            public string path;
        }

        [Serializable]
        public class BundleData : PackageData
        {
            public AssetData[] assets;
            public string[] dependencies;
            public bool startup;
        }

        [Serializable]
        public class ArchiveData : PackageData
        {
            public bool startup;
        }

        public BundleData[] bundles;
        public ArchiveData[] archives;
    }
}
