using System;

namespace Sylania.Assets
{
    /// <summary>
    /// The index.json at the root of core.zip: the bundles stored in the archives.
    /// </summary>
    [Serializable]
    public class SimpleVersion
    {
        public VersionData.BundleData[] bundles;
    }
}
