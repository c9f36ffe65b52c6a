/*
 * Boots the app as a single scene-surviving component: Awake stores the instance, builds each
 * shared service through overridable factory methods, then starts Lua scripting, either directly
 * or after StartHotUpdate reports back. The static getters read the services from that stored
 * instance. StartScript registers script search paths and, once SLua is initialized, runs the
 * Startup coroutine. Startup mounts the "core.zip" package into the file system, loads the text
 * tables, and runs the startup script. It prefers a copy in the storage folder and falls back to
 * the one in streaming assets. OnDestroy closes the package manager and then the file system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Sylania.Diagnostics;
using Sylania.Localization;
using ICSharpCode.SharpZipLib.Zip;
using Sylania;
using UnityEngine;
using SLua;
using Sylania.Net;
using Sylania.Scripting;
using Sylania.Assets;

namespace Sylania
{
	[CustomLuaClass]
	public abstract class App : MonoBehaviour
	{
		[HideInInspector] public bool isSmallMemory;
		public const string ConfigRoot = "Assets/Data/Config/";
		public const string ConfigExt = ".json";
		public const string LangRoot = "Assets/Data/Strings";
		public const string LangBase = "zhCN";
		private static string _cachePath;
		private static string _storagePath;
		protected static App _instance;
		protected JobExecutor _exec;
		protected Serializer _serializer;
		protected Sylania.Diagnostics.Logger _logger;
		protected PackageManager _pkgManager;
		protected IFileSystem _fileSystem;
		protected HttpConnection _http;
		protected StringProvider _stringProvider;
		public bool debug;
		public bool standalone;

		public string appId;

		protected abstract Serializer CreateSerializer();
		protected abstract Sylania.Diagnostics.Logger CreateLogger();
		protected abstract void OnInitialized();

		/// <summary>
		/// The static getters dereference _instance, so calling them before some App's Awake has
		/// run throws a NullReferenceException.
		/// </summary>
		public static App GetInstance() { return _instance; }

		public static JobExecutor GetExecutor()
		{
			return _instance._exec;
		}

		public static Serializer GetSerializer()
		{
			return _instance._serializer;
		}

		public static StringProvider GetStringProvider()
		{
			return _instance._stringProvider;
		}


		public static PackageManager GetPackageManager()
		{
			return _instance._pkgManager;
		}

		public static IFileSystem GetFileSystem()
		{
			return _instance._fileSystem;
		}

		public static Sylania.Diagnostics.Logger GetLogger()
		{
			return _instance._logger;
		}

		public static HttpConnection GetHttpConnection()
		{
			return _instance._http;
		}


		public static string GetCachePath()
		{
            if (_cachePath == null)
            {
				// Falls back to the persistent data folder when the platform reports no temporary
				// cache folder. The result is cached for later calls.
				_cachePath = string.IsNullOrEmpty(Application.temporaryCachePath)
					? Application.persistentDataPath
					: Application.temporaryCachePath;
			}

            return _cachePath;
        }

        public static string GetStoragePath()
        {
            if (_storagePath == null)
            {
                // Gives "<cache path>/AssetBundles/". The trailing slash lets Startup append a
                // package name directly, as in ".../AssetBundles/core.zip". The directory is
                // created only on the first call.
                _storagePath = string.Format("{0}/{1}", GetCachePath(), "AssetBundles/");
                DirectoryUtils.CreateDirectory(_storagePath);
            }

            return _storagePath;
        }

		public void Awake()
		{
			Debug.Log("App Awake!!");
			Application.targetFrameRate = 9999;

			// The instance is stored first, so the static getters resolve as soon as Awake begins
			// building the services.
			_instance = this;
			_exec = new JobExecutor(this);
			_serializer = CreateSerializer();
			_stringProvider = CreateStringProvider();
			_logger = CreateLogger();
			_pkgManager = CreatePackageManager();
			_fileSystem = CreateFileSystem();
			_http = CreateHttpConnection();
			// Keeps this object, and so every service it holds, alive across scene loads.
			DontDestroyOnLoad(gameObject);
			
			// Unity reports systemMemorySize in megabytes, so devices with 2048 MB or less are
			// flagged.
			if(SystemInfo.systemMemorySize <= 2048)
			{
				isSmallMemory = true;
			}
			SetTracebackEnabled(debug);
			Debug.LogFormat("Cache Path: {0}", GetCachePath());
			if (IsUseAssetDatabase() || Application.isMobilePlatform)
			{
				StartScript();
			}
			else
			{
				// The callback ignores the success flag, so scripting starts whether or not the
				// update succeeded.
				StartHotUpdate(bSuccess =>
				{
					StartScript();
				});
			}
		}
		public static void AddSearchPath(string path)
		{
			SLuaHelper.AddSearchPath(path);
		}
		public static void SetTracebackEnabled(bool bShow)
		{
		}

		public virtual void StartHotUpdate(Action<bool> finishedCallback)
		{
			if (finishedCallback != null)
				finishedCallback(true);
		}

		public void StartScript()
		{

			// Search paths are added before Initialize so that the startup script can be resolved
			// when it runs.
			SLuaHelper.AddSearchPath("Assets/Sylania/Scripts/");
			SLuaHelper.AddSearchPath("Assets/Sylania/Scripts-pb/");
			SLuaHelper.AddSearchPath("Assets/Scripts/");
			SLuaHelper.AddSearchPath("Assets/Scripts/network");
			SLuaHelper.Initialize(
				(i) => {},
				() => {
					OnInitializing();
					
					// StartCoroutine runs Startup up to its first yield before returning.
					// OnInitialized therefore follows a local package load that has already
					// finished, but on the streaming-assets path it may run before the script
					// does.
					StartCoroutine(Startup("core.zip", startupScript));
					OnInitialized();
					Debug.Log("### OnInitialized");
				
				});
			
		}
		
		public string startupScript = "updater.lua";
		
		private IEnumerator Startup(string package, string filename)
		{
			var storagePath = GetStoragePath();

			string packagePath = string.Format("{0}{1}", storagePath, package);
			
			if (IsUseAssetDatabase())
			{
				SLuaHelper.DoFile(filename);
				yield break;
			}
			
			if (!standalone)
			{
				// A package found in the storage folder wins over the one shipped in streaming
				// assets.
				var fileBytes = FileUtils.ReadAllBytes(packagePath);
				if (fileBytes != null)
				{
					GetFileSystem().AddSubFileSystem(package, fileBytes);
					LoadTexts();
					Debug.Log("### SLuaHelper.DoFile(filename)");
					SLuaHelper.DoFile(filename);
					yield break;
				}
			}
			yield return Helper.ReadStreamingAssets(package, fileBytesInStreamingAssets =>
			{
				// The count is logged as 0 when nothing was read. The possibly null bytes are
				// still passed on to the file system.
				var count = fileBytesInStreamingAssets == null ? 0 : fileBytesInStreamingAssets.Length;
				Debug.LogFormat("ReadStreamingAssets: {0} = {1}", package, count);
				GetFileSystem().AddSubFileSystem(package, fileBytesInStreamingAssets);
				LoadTexts();
				SLuaHelper.DoFile(filename);
			});
		}

		/// <summary>
		/// Fills the language table and the word filter (one word a line) from the config files of the
		/// open packages; a missing file gives an empty one.
		/// </summary>
		private static void LoadTexts()
		{
			NativeText.Values = CSVFileHelper.GetAllTexts();
			string words = Helper.ReadAllTextFS(ConfigRoot + "dirtywords.txt");
			// Splitting on both '\r' and '\n' while dropping empty entries means CRLF line ends
			// produce no empty words.
			DirtyWordManager.Words = new List<string>(words == null ? new string[0] : StringUtils.StripBOM(words).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
		}

		public bool IsUseAssetDatabase()
		{
			return false;
		}
		
		public bool useAssetDatabase = true;

		protected virtual StringProvider CreateStringProvider()
		{
			return new StringProvider(LangRoot, new string[]
			{
				LangBase,
			}, new XmlParser());
		}
		protected virtual HttpConnection CreateHttpConnection()
		{
			return new HttpConnection(this, 3);
		}
		protected virtual PackageManager CreatePackageManager()
		{
			return new PackageManager(this, IsUseAssetDatabase());
		}
		protected virtual IFileSystem CreateFileSystem()
		{
			return new ZipFileSystem("core.zip");
		}
		
		protected virtual void OnInitializing()
		{
			_stringProvider.LocalizationChanged += OnLocalizationChanged;
		}

		private void OnLocalizationChanged(StringProvider provider)
		{
			
		}
		
		private void OnDestroy()
		{
			// The null checks cover the case where Awake did not get far enough to create these
			// services.
			if (_pkgManager != null)
				_pkgManager.Close();

			if (_fileSystem != null)
				_fileSystem.Close();
		}
	}
}
