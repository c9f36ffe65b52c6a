/*
 * Checks the editor resource checkers and the static helpers against a throwaway project folder in
 * the temp directory. Each test instance points Application.dataPath at its own "Assets" folder
 * there. Dispose restores dataPath, the platform, the load-file logging flag and the ResChecker
 * singleton, then deletes the folder, so global changes made by one test don't reach the next.
 * Tests that need scripts or config build a TestGame from entries, attach a ResChecker to its app
 * object and compare the captured log lines. Native SDK calls are observed as console lines
 * prefixed "[Native] ".
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sylania.Scripting;
using UnityEngine;
using Xunit;

// Tests of the developer tools and static helpers: resource checkers, RTSHelper, TransformTool, PwSDKHelper, CSVFileHelper.
public class ResourceToolsTests : IDisposable
{
	/// <summary>
	/// Saved here so Dispose can put the engine globals back after tests that overwrite them.
	/// </summary>
	readonly string _dataPath = Application.dataPath;
	readonly RuntimePlatform _platform = Application.platform;
	/// <summary>
	/// A GUID keeps parallel or repeated runs apart; backslashes become slashes so the "/"
	/// concatenations below give one path form on Windows too.
	/// </summary>
	readonly string _project = Path.Combine(Path.GetTempPath(), "restools-" + Guid.NewGuid().ToString("N")).Replace('\\', '/');

	public ResourceToolsTests()
	{
		// The project root is the parent of Assets, so Write paths starting "Assets/" land under
		// dataPath.
		Application.dataPath = _project + "/Assets";
		Directory.CreateDirectory(Application.dataPath);
	}

	public void Dispose()
	{
		Application.dataPath = _dataPath;
		Application.platform = _platform;
		// Static state that tests switch on; cleared so it does not carry into the next test.
		SLuaHelper.ms_bLogAllLoadFiles = false;
		ResChecker.ms_Instance = null;
		Directory.Delete(_project, true);
	}

	/// <summary>
	/// Paths are relative to the project root; missing folders are created first.
	/// </summary>
	void Write(string projectPath, byte[] bytes)
	{
		string path = _project + "/" + projectPath;
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, bytes);
	}

	/// <summary>
	/// The checker is a component, so it needs the game's app object to live on.
	/// </summary>
	static ResChecker Checker(TestGame game)
	{
		return game.app.gameObject.AddComponent<ResChecker>();
	}

	[Fact]
	public void UsingResourcesReportedByTheScriptAreTakenBackAndTheOthersListed()
	{
		// The second report is outside the checked folder. Of the five files written, only
		// unused.png is expected in the log: used.png is reported by the script, and the .meta
		// file, the file under icon/ and the file with no extension are not listed, so the total
		// is 1.
		string script = "UsingResourceChecker.setResUsed('Assets/Arts/ui/used.png', 1)\n"
			+ "UsingResourceChecker.setResUsed('Assets/Other/x.png', 1)\n";
		using (var game = new TestGame(TestGame.Entry("Assets/Scripts/helper/usingResourceChecker.lua", script)))
		{
			foreach (string name in new[] { "used.png", "unused.png", "unused.png.meta", "icon/skip.png", "noext" })
				Write("Assets/Arts/ui/" + name, new byte[1]);
			List<string> logs = TestGame.Logs(() => Checker(game).checkPathUsingResource("Assets/Arts/ui"));
			Assert.Equal(new[] { "[Unity/Debug] unused resource: Assets/Arts/ui/unused.png", "[Unity/Debug] 1 unused resources in Assets/Arts/ui" }, logs);
		}
	}

	[Fact]
	public void OnlyFilesUnderArtsInItsExactCaseCount()
	{
		// The match is case-sensitive, so "arts" in lower case is not counted.
		Assert.False(UsingResourceChecker.IsCareRes("Assets/arts/ui/a.png"));
	}

	[Fact]
	public void PicturesAlikeInLengthAndSampledBytesAreReportedTogether()
	{
		// All files are 310 bytes from the same seeded bytes. A change at index 11 still groups
		// c.jpg with the others, a change at index 10 keeps d.tga out, so index 10 is among the
		// compared bytes and 11 is not. e.txt is not grouped by extension, f.psd differs in
		// length, and the upper-case ".PNG" still counts.
		byte[] picture = new byte[310];
		new System.Random(1).NextBytes(picture);
		byte[] sameSamples = (byte[])picture.Clone();
		sameSamples[11]++;
		byte[] otherSamples = (byte[])picture.Clone();
		otherSamples[10]++;
		Write("Assets/a.png", picture);
		Write("Assets/sub/b.PNG", picture);
		Write("Assets/c.jpg", sameSamples);
		Write("Assets/d.tga", otherSamples);
		Write("Assets/e.txt", picture);
		Write("Assets/f.psd", new byte[311]);
		using (var game = new TestGame())
		{
			List<string> logs = TestGame.Logs(() => Checker(game).checkRepeatPictures());
			string root = Application.dataPath;
			Assert.Equal(new[] { "[Unity/Debug] repeat pictures:\n" + root + "/a.png[310]\n" + root + "/c.jpg[310]\n" + root + "/sub/b.PNG[310]\n" }, logs);
		}
	}

	[Fact]
	public void SceneFilesGiveTheGuidsTheyReference()
	{
		// Both guid values are collected in file order, whatever the line's key.
		string scene = _project + "/test.unity";
		File.WriteAllText(scene, "--- !u!1 &1\n  m_Script: {fileID: 11500000, guid: 0123abcd, type: 3}\n  m_Name: x\n"
			+ "  m_Material: {fileID: 2100000, guid: ffee, type: 2}\n");
		var guids = new List<string>();
		ResChecker.GetSceneDependencies(scene, guids);
		Assert.Equal(new[] { "0123abcd", "ffee" }, guids);
		// Every occurrence of the prefix is removed: "guid:aguid:b" becomes "ab".
		Assert.Equal("ab", ResChecker.RemoveSubstring("guid:aguid:b", ResChecker.GUID_PREFIX));

		// A "guid:" line with no comma after the value makes the parser index past its split
		// parts.
		File.WriteAllText(scene, "guid: without a comma\n");
		Assert.Throws<IndexOutOfRangeException>(() => ResChecker.GetSceneDependencies(scene, guids));
	}

	[Fact]
	public void TheLanguageCheckCountsTheIdsTheScriptsReport()
	{
		// The BOM, the header row and the blank line yield no ids, and a row with no text column
		// still gives its id, so the list is 1001 and 1002.
		string table = "\uFEFFid,text\r\n1001,Hello\r\n\r\n1002\r\n";
		using (var game = new TestGame(TestGame.Entry("Assets/Data/Config/language.csv", table)))
		{
			Assert.Equal(new List<string> { "1001", "1002" }, CSVFileHelper.GetAllIDs());
			// CheckLang calls this Lua hook, which records two usages, one for an id that is not
			// in the table.
			SLuaHelper.DoString(null, "frame_helper = { getAllLangIDs4Check = function(self)\n"
				+ "ResChecker.ms_Instance:AddLangUsage('1001', 'login')\nResChecker.ms_Instance:AddLangUsage('1003', 'bag') end }");
			Checker(game);
			List<string> logs = TestGame.Logs(() => ResChecker.ms_Instance.CheckLang());
			Assert.Contains("[Unity/Debug] lang count:2", logs);
			// The usage file is written a frame later. It lists each table id with an empty usage
			// first, then each recorded usage, including 1003 that the table lacks.
			TestGame.Frames(1);
			Assert.Equal(new[] { "1001\t", "1002\t", "1001\tlogin", "1003\tbag" }, File.ReadAllLines(_project + "/LangUIUsage.txt"));
		}
		// Without language.csv the id list is empty, not null.
		using (new TestGame())
		{
			Assert.Empty(CSVFileHelper.GetAllIDs());
		}
	}

	/// <summary>
	/// Console.Out is restored in finally even if the action throws; only "[Native] " lines are
	/// kept, without the prefix or a trailing carriage return, joined with "\n".
	/// </summary>
	static string NativeCalls(Action action)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		var calls = new List<string>();
		foreach (string line in output.ToString().Split('\n'))
		{
			if (line.StartsWith("[Native] "))
				calls.Add(line.TrimEnd('\r').Substring("[Native] ".Length));
		}
		return string.Join("\n", calls);
	}

	/// <summary>
	/// On Android each call goes through the UnityPlayer class and its currentActivity; on iOS it
	/// is an objc call; in the editor nothing native is called. The null second argument of
	/// TrackEventAD shows as nothing after "shop, ".
	/// </summary>
	[Theory]
	[InlineData(RuntimePlatform.Android, "class com.unity3d.player.UnityPlayer()\ncom.unity3d.player.UnityPlayer.currentActivity()\n"
		+ "currentActivity.pwTrackEventRoleCreate(role, server, vip, level)\ncurrentActivity.loginErrorEvent(role, server, user, level, vip, error, url)\n"
		+ "currentActivity.pwTrackEventAD(shop, )")]
	[InlineData(RuntimePlatform.IPhonePlayer, "objc pwTrackEventRoleCreate(role, server, vip, level)\nobjc loginErrorEvent(role, server, user, level, vip, error, url)\n"
		+ "objc pwTrackEventAD(shop, )")]
	[InlineData(RuntimePlatform.LinuxEditor, "")]
	public void SdkEventsReachTheNativeSideWithTheirArgumentsInOrder(RuntimePlatform platform, string expected)
	{
		using (new TestGame())
		{
			// Set inside the game so the game's own start-up sees the default platform; Dispose
			// restores it.
			Application.platform = platform;
			Assert.Equal(expected, NativeCalls(() =>
			{
				SLuaHelper.DoString(null, "PwSDKHelper.TrackEventRoleCreate('role', 'server', 'vip', 'level')");
				PwSDKHelper.loginErrorEvent("role", "server", "user", "level", "vip", "error", "url");
				PwSDKHelper.TrackEventAD("shop", null);
			}));
		}
	}

	[Fact]
	public void WithoutSdkLoginNativeCallsAreOnlyLogged()
	{
		using (var game = new TestGame())
		{
			Application.platform = RuntimePlatform.Android;
			// With SDK login off the Android call is replaced by a debug log and no native line.
			game.app.m_UseSDKLogin = false;
			List<string> logs = null;
			Assert.Equal("", NativeCalls(() => logs = TestGame.Logs(() => PwSDKHelper.sendLogWM("a", "b", "c"))));
			Assert.Equal(new[] { "[Unity/Debug] ## Ignore CallJava:sendLogWM" }, logs);
		}
	}

	[Fact]
	public void TheSeededRandomRepeatsItsSequenceAndKeepsItsRanges()
	{
		// Re-seeding with the same pair repeats the same sequence.
		RTSHelper.RandomSeed(7, 11);
		var first = new[] { RTSHelper.RandomUint(), RTSHelper.RandomUint() };
		RTSHelper.RandomSeed(7, 11);
		Assert.Equal(first, new[] { RTSHelper.RandomUint(), RTSHelper.RandomUint() });
		for (int i = 0; i < 200; i++)
		{
			// The upper bound is excluded: (10, 13) gives only 10, 11 or 12.
			uint value = RTSHelper.RandomUintInRange(10, 13);
			Assert.InRange(value, 10u, 12u);
			double d = RTSHelper.RandomDoubleInRange(-1, 1);
			Assert.True(d > -1 && d < 1);
		}
		// Equal bounds give a zero-width range, and the divide by it throws.
		Assert.Throws<DivideByZeroException>(() => RTSHelper.RandomUintInRange(5, 5));
		// Layer 3 gives 1 << 3 = 8; -1 adds no bit.
		Assert.Equal(8, RTSHelper.GetLayerMask(3, -1));
	}

	[Fact]
	public void LoggingAllLoadedFilesIsTurnedOnFromLua()
	{
		using (new TestGame(TestGame.Entry("Assets/Scripts/helper/x.lua", "")))
		{
			// The flag set from Lua makes each later DoFile log the full path it loaded.
			SLuaHelper.DoString(null, "RTSHelper.LogAllLoadFiles()");
			List<string> logs = TestGame.Logs(() => SLuaHelper.DoFile("helper/x.lua"));
			Assert.Equal(new[] { "[Unity/Debug] SLuaHelper load file: Assets/Scripts/helper/x.lua" }, logs);
		}
	}

	[Fact]
	public void LayersAreSetBelowTheRootAndObjectsFoundByNameDepthFirst()
	{
		// Tree: root has a (with deep "target") and b (with later "target").
		var root = new GameObject("root");
		try
		{
			var a = new GameObject("a").transform;
			var b = new GameObject("b").transform;
			var deep = new GameObject("target").transform;
			var later = new GameObject("target").transform;
			a.SetParent(root.transform);
			deep.SetParent(a);
			b.SetParent(root.transform);
			later.SetParent(b);
			// Layer "UI" is 5; every object below the root gets it while the root keeps 0.
			TransformTool.SetChildLayer(root.transform, "UI");
			Assert.Equal(new[] { 0, 5, 5, 5 }, new[] { root.layer, a.gameObject.layer, deep.gameObject.layer, later.gameObject.layer });
			// The search goes depth-first through a before b, so the deep target wins; a slash
			// path is not split, so "a/target" finds nothing.
			Assert.Same(deep, TransformTool.FindObjectByPath(root.transform, "target"));
			Assert.Null(TransformTool.FindObjectByPath(root.transform, "a/target"));
		}
		finally
		{
			// Destroying the root also removes all its children.
			UnityEngine.Object.DestroyImmediate(root);
		}
	}
}
