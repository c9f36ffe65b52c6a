// Stand-in for the Unity engine's AssetBundle: no real bundles exist, so it holds no assets, and a prefab asked from it is a blank placeholder.
using System;
using System.IO;

namespace UnityEngine
{
	public partial class AssetBundle : Object
	{
		bool m_Unloaded;

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			if (binary == null || binary.Length == 0)
			{
				Debug.LogError("AssetBundle.LoadFromMemory: no data");
				return null;
			}
			return new AssetBundle { name = "" };
		}

		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path))
			{
				Debug.LogError("Unable to open archive file: " + path);
				return null;
			}
			return new AssetBundle { name = Path.GetFileName(path) };
		}

		public static AssetBundleCreateRequest LoadFromFileAsync(string path)
		{
			var request = new AssetBundleCreateRequest();
			request.m_AssetBundle = LoadFromFile(path);
			request.SetDone();
			return request;
		}

		/// <summary>No asset can be read from a bundle here: null, or a blank placeholder for a prefab.</summary>
		public Object LoadAsset(string name)
		{
			return LoadAsset(name, typeof(Object));
		}

		public Object LoadAsset(string name, Type type)
		{
			if (m_Unloaded)
				Debug.LogError("AssetBundle was unloaded: " + this.name);
			else if (type == typeof(GameObject))
				return BlankPrefab(name);
			return null;
		}

		public AssetBundleRequest LoadAssetAsync(string name)
		{
			return LoadAssetAsync(name, typeof(Object));
		}

		public AssetBundleRequest LoadAssetAsync(string name, Type type)
		{
			var request = new AssetBundleRequest();
			request.m_Asset = LoadAsset(name, type);
			request.SetDone();
			return request;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			m_Unloaded = true;
			m_Destroyed = true;
		}
	}
}
