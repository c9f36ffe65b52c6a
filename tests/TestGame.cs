using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Sylania;
using UnityEngine;
using Xunit;

/// <summary>
/// A running GameApp (as the scene has it) over a core.zip in storage that holds the given files (and an empty updater.lua unless they hold one).
/// </summary>
internal sealed class TestGame : IDisposable
{
	public readonly Sylania.Game.GameApp app;
	readonly GameObject _gui;

	public TestGame(params KeyValuePair<string, byte[]>[] files)
	{
		var entries = new List<KeyValuePair<string, byte[]>>(files);
		if (!entries.Exists(entry => entry.Key == "Assets/Scripts/updater.lua"))
			entries.Add(Entry("Assets/Scripts/updater.lua", ""));
		File.WriteAllBytes(App.GetStoragePath() + "core.zip", Zip(null, entries.ToArray()));
		_gui = new GameObject("gui");
		var root = new GameObject("root");
		root.transform.SetParent(_gui.transform);
		root.AddComponent<UnityEngine.UI.CanvasScaler>();
		app = new GameObject("app").AddComponent<Sylania.Game.GameApp>();
	}

	public void Dispose()
	{
		// GameApp keeps its log handlers for the program's lifetime; this app's ends with the test.
		Application.logMessageReceived -= (Application.LogCallback)Delegate.CreateDelegate(typeof(Application.LogCallback), app, "Application_logMessageReceived");
		Application.logMessageReceived -= (Application.LogCallback)Delegate.CreateDelegate(typeof(Application.LogCallback), typeof(Sylania.Game.GameApp), "OnApplicationLogMessageReceived");
		UnityEngine.Object.DestroyImmediate(app.gameObject);
		UnityEngine.Object.DestroyImmediate(_gui);
		Host.Frame();
	}

	public static KeyValuePair<string, byte[]> Entry(string name, string text)
	{
		return new KeyValuePair<string, byte[]>(name, Encoding.UTF8.GetBytes(text));
	}

	/// <summary>A bundle file as the engine stand-in reads it: a zip of its assets by name.</summary>
	public static KeyValuePair<string, byte[]> Bundle(string name, params KeyValuePair<string, byte[]>[] assets)
	{
		return new KeyValuePair<string, byte[]>(name, Zip(null, assets));
	}

	public static byte[] Zip(string password, params KeyValuePair<string, byte[]>[] entries)
	{
		var output = new MemoryStream();
		using (var zip = new ZipOutputStream(output))
		{
			zip.Password = password;
			foreach (var entry in entries)
			{
				zip.PutNextEntry(new ZipEntry(entry.Key) { AESKeySize = 0 });
				zip.Write(entry.Value, 0, entry.Value.Length);
			}
		}
		return output.ToArray();
	}

	/// <summary>Sets a Lua global of the running app's VM to a C# object, as a wrapper hands it to Lua.</summary>
	public static void SetGlobal(string name, object value)
	{
		SLua.LuaObject.pushValue(SLua.LuaSvr.mainState.L, value);
		KeraLua.Lua.FromIntPtr(SLua.LuaSvr.mainState.L).SetGlobal(name);
	}

	/// <summary>Runs a piece of Lua code in the running app's VM and gives back what it returns.</summary>
	public static object Lua(string code)
	{
		return Sylania.Scripting.SLuaHelper.DoString(null, code);
	}

	/// <summary>Lines written through Debug while the action runs (after the app's logger prefixed them).</summary>
	public static List<string> Logs(Action action)
	{
		var lines = new List<string>();
		Application.LogCallback callback = (condition, stackTrace, type) => lines.Add(condition);
		Application.logMessageReceived += callback;
		try
		{
			action();
		}
		finally
		{
			Application.logMessageReceived -= callback;
		}
		return lines;
	}

	/// <summary>Runs the given number of frames.</summary>
	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.Frame();
	}

	/// <summary>Asserts that a point lies within the tolerance of where it is expected.</summary>
	public static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", got " + actual);
	}

	/// <summary>Waits (up to 10 s) until done() holds, for work on other threads or sockets.</summary>
	public static void WaitFor(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!done())
		{
			Assert.True(DateTime.Now < end, "timed out");
			System.Threading.Thread.Sleep(10);
		}
	}
}
