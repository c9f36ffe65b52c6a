using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Sylania.Game;
using UnityEngine;
using UnityEngine.UI;

// The host's part of the start: what the engine and the scene would do. It sets the engine's
// folders, packs the start scripts into core.zip where App.Startup looks for it, builds the scene
// objects GameApp needs and runs frames until Application.Quit() or the frame limit.
public static class Program
{
	public static int Main(string[] args)
	{
		string scripts = null;
		int frames = 300;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--scripts")
				scripts = args[i + 1];
			else if (args[i] == "--frames")
				frames = int.Parse(args[i + 1]);
		}

		string root = Path.Combine(Path.GetTempPath(), "game-example");
		Application.dataPath = Path.Combine(root, "Assets");
		Application.persistentDataPath = Path.Combine(root, "persistent");
		Application.temporaryCachePath = Path.Combine(root, "cache");
		Directory.CreateDirectory(Application.dataPath);

		string storage = Path.Combine(Application.temporaryCachePath, "AssetBundles");
		Directory.CreateDirectory(storage);
		string[] files = scripts != null
			? Directory.GetFiles(scripts, "*", SearchOption.AllDirectories)
			: new[] { Path.Combine(AppContext.BaseDirectory, "updater.lua") };
		string scriptRoot = scripts ?? AppContext.BaseDirectory;
		PackCore(Path.Combine(storage, "core.zip"), scriptRoot, files);

		var gui = new GameObject("gui");
		var canvas = new GameObject("root");
		canvas.transform.SetParent(gui.transform);
		canvas.AddComponent<CanvasScaler>();
		new GameObject("GameApp").AddComponent<GameApp>();

		int frame = 0;
		while (frame < frames && Host.Frame())
			frame++;
		Console.WriteLine("example: ran {0} frames", frame);
		return 0;
	}

	// Scripts go under Assets/Scripts/, the third search path of App.StartScript; index.json
	// lists no bundles, unless the folder has its own index.json.
	static void PackCore(string zipPath, string scriptRoot, string[] files)
	{
		string index = Path.Combine(scriptRoot, "index.json");
		using (var zip = new ZipOutputStream(File.Create(zipPath)))
		{
			Add(zip, "index.json", File.Exists(index) ? File.ReadAllBytes(index) : System.Text.Encoding.UTF8.GetBytes("{\"bundles\":[]}"));
			foreach (string file in files)
			{
				string name = Path.GetRelativePath(scriptRoot, file).Replace('\\', '/');
				Add(zip, "Assets/Scripts/" + name, File.ReadAllBytes(file));
			}
		}
	}

	static void Add(ZipOutputStream zip, string name, byte[] bytes)
	{
		zip.PutNextEntry(new ZipEntry(name));
		zip.Write(bytes, 0, bytes.Length);
		zip.CloseEntry();
	}
}
