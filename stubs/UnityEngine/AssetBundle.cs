// Stand-in for the Unity engine's AssetBundle: keeps where it was loaded from; no real bundles exist, so it holds no assets, and a prefab asked from it is a blank placeholder.
using System;
using System.IO;

namespace UnityEngine
{
	public partial class AssetBundle : Object
	{
		byte[] m_Bytes;
		string m_Path;
		bool m_Unloaded;

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			if (binary == null || binary.Length == 0)
			{
				Debug.LogError("AssetBundle.LoadFromMemory: no data");
				return null;
			}
			return new AssetBundle { m_Bytes = binary, name = "" };
		}

		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path))
			{
				Debug.LogError("Unable to open archive file: " + path);
				return null;
			}
			return new AssetBundle { m_Path = path, name = Path.GetFileName(path) };
		}

		public static AssetBundleCreateRequest LoadFromFileAsync(string path)
		{
			var request = new AssetBundleCreateRequest();
			request.m_AssetBundle = LoadFromFile(path);
			request.SetDone();
			return request;
		}

		public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
		{
			var request = new AssetBundleCreateRequest();
			request.m_AssetBundle = LoadFromMemory(binary);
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

		public string[] GetAllAssetNames()
		{
			return new string[0];
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			m_Unloaded = true;
			m_Bytes = null;
			m_Destroyed = true;
		}
	}
}
