// Stand-in for the Unity engine's AssetBundle. A bundle file here is the stand-in's own format: a zip whose entries are its assets by name.
// A text asset (asked as TextAsset or Object) is the bytes of its entry; a prefab is the one the host gave (Host.prefabs) or a blank placeholder.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public partial class AssetBundle : Object
	{
		ZipArchive m_Zip;
		bool m_Unloaded;

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			return Open(binary, "Memory");
		}

		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path))
			{
				Debug.LogError("Unable to open archive file: " + path);
				return null;
			}
			return Open(File.ReadAllBytes(path), Path.GetFileName(path));
		}

		/// <summary>Bytes that are no zip are no bundle: logged, and null, as the engine does.</summary>
		static AssetBundle Open(byte[] binary, string name)
		{
			try
			{
				return new AssetBundle { name = name, m_Zip = new ZipArchive(new MemoryStream(binary)) };
			}
			catch (InvalidDataException)
			{
				Debug.LogError("Unable to read header from archive file: " + name);
				return null;
			}
		}

		public static AssetBundleCreateRequest LoadFromFileAsync(string path)
		{
			var request = new AssetBundleCreateRequest();
			request.m_AssetBundle = LoadFromFile(path);
			request.SetDone();
			return request;
		}

		public Object LoadAsset(string name)
		{
			return LoadAsset(name, typeof(Object));
		}

		/// <summary>Null for a name the bundle does not hold and for types it cannot make.</summary>
		public Object LoadAsset(string name, Type type)
		{
			if (m_Unloaded)
			{
				Debug.LogError("AssetBundle was unloaded: " + this.name);
				return null;
			}
			ZipArchiveEntry entry = m_Zip.GetEntry(name);
			if (entry == null)
				return null;
			if (type == typeof(GameObject))
				return Prefab(name);
			if (type != typeof(TextAsset) && type != typeof(Object))
				return null;
			using (Stream stream = entry.Open())
			{
				var bytes = new MemoryStream();
				stream.CopyTo(bytes);
				return new TextAsset(bytes.ToArray());
			}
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
