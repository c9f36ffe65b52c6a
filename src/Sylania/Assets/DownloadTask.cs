/*
 * Tracks progress across a batch of package downloads. AddPackage builds the list and the total
 * size, SetLoadingProgress records the partial size of the package in flight, and AddLoaded moves
 * a finished package into the completed total. With packages of 100 and 300, fullSize is 400. Once
 * the first is done and the second is at 0.5, loadSize is 100 + 150 = 250.
 */
using System.Collections.Generic;
using SLua;
using UnityEngine;

namespace Sylania.Assets
{
    [CustomLuaClass]
	public class DownloadTask
    {
        private int _loaded;
        private int _fullSize;
        private int _loadedSize;
        private int _loadingSize;
	    private string _loadingPackage;
        private bool _isError;
        private List<VersionData.PackageData> _packages = new List<VersionData.PackageData>();

        public int loaded { get { return _loaded; } }

        public string current
        {
            get { return _loadingPackage; }
        }

        public int count { get { return _packages.Count; } }

        public int fullSize { get { return _fullSize; } }

        public int loadSize { get { return _loadedSize + _loadingSize; } }
        
        public bool isError { get { return _isError; } }

        public void SetLoadingProgress(VersionData.PackageData package, float progress)
        {
            _loadingPackage = package.name;
            // The cast truncates: a size of 301 at 0.5 gives 150.
            _loadingSize = (int) (package.size * progress);
        }

        public void AddLoaded(VersionData.PackageData package, bool isError)
        {
            _loaded ++;
            // Clears the partial size so the finished package is not counted twice in loadSize.
            _loadingSize = 0;
            _loadedSize += package.size;
            if (isError)
            {
                // The flag stays set once any package fails.
                _isError = true;
            }
        }

        public VersionData.PackageData GetPackage(int index)
        {
            return _packages[index];
        }

        public void AddPackage(VersionData.PackageData package)
        {
            _fullSize += package.size;
            _packages.Add(package);
        }
    }
}
