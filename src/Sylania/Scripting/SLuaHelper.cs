using System.Collections.Generic;
using SLua;
using UnityEngine;

namespace Sylania.Scripting
{
	/// <summary>
	/// Owns the scripting side: the Lua VM with every binding registered, the search paths, and the loading
	/// of scripts (DoFile and Lua's require) through the app's file system.
	/// </summary>
	public static class SLuaHelper
	{
		/// <summary>While set, each script file loaded is logged.</summary>
		public static bool ms_bLogAllLoadFiles;

		private static readonly List<string> _searchPaths = new List<string>();
		private static LuaSvr _luaSvr;

		/// <summary>A folder scripts are looked up in, in the order added; a path and a name join with one '/'.</summary>
		public static void AddSearchPath(string path)
		{
			if (!_searchPaths.Contains(path))
			{
				_searchPaths.Add(path);
			}
		}

		/// <summary>
		/// Creates the VM and runs the binders (progress gets the percentage done), then calls complete.
		/// </summary>
		public static void Initialize(System.Action<int> progress, System.Action complete)
		{
			_luaSvr = new LuaSvr();
			LuaSvr.mainState.loaderDelegate = LoadModule;
			_luaSvr.init(progress, complete);
		}

		/// <summary>Runs a script found in the search paths; returns its first result, or null on an error (logged).</summary>
		public static object DoFile(string filename)
		{
			string path = filename;
			byte[] bytes = LoadFile(filename, ref path);
			if (bytes == null)
			{
				Debug.LogErrorFormat("SLuaHelper.DoFile: {0} not found in the search paths", filename);
				return null;
			}
			return LuaSvr.mainState.doBuffer(bytes, "@" + path);
		}

		/// <summary>Runs a piece of Lua code; chunkName names it in error messages (the code itself when null).</summary>
		public static object DoString(string chunkName, string code)
		{
			return LuaSvr.mainState.doString(code, chunkName ?? code);
		}

		private static byte[] LoadFile(string filename, ref string path)
		{
			foreach (string searchPath in _searchPaths)
			{
				string fullPath = searchPath.EndsWith("/") ? searchPath + filename : searchPath + "/" + filename;
				byte[] bytes = App.GetFileSystem().LoadFile(fullPath);
				if (bytes != null)
				{
					if (ms_bLogAllLoadFiles)
					{
						Debug.LogFormat("SLuaHelper load file: {0}", fullPath);
					}
					path = fullPath;
					return bytes;
				}
			}
			return null;
		}

		/// <summary>require "a.b" reads a/b.lua.</summary>
		private static byte[] LoadModule(string name, ref string path)
		{
			if (name.EndsWith(".lua"))
			{
				name = name.Substring(0, name.Length - 4);
			}
			return LoadFile(name.Replace('.', '/') + ".lua", ref path);
		}
	}
}
