/*
 * Checks start-up: building a TestGame opens core.zip before the updater script runs, and the
 * started Lua environment reaches one bound type from each game area.
 */
using System.Collections.Generic;
using Sylania;
using Sylania.Scripting;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void GameAppOpensCoreZipAndRunsTheStartScript()
	{
		// Logs span the whole game life, Dispose included, so the order of opening and printing
		// can be checked.
		List<string> logs = TestGame.Logs(() =>
		{
			using (new TestGame(TestGame.Entry("Assets/Scripts/updater.lua", "print('storage: ' .. Sylania.App.GetStoragePath())")))
			{
				Host.Frame();
			}
		});
		int opened = logs.IndexOf("[Assets/ZipFileSystem] OpenZipFile core.zip");
		Assert.True(opened >= 0);
		// The print from updater.lua must come after core.zip was opened.
		Assert.True(logs.IndexOf("[Unity/Debug] storage: " + App.GetStoragePath()) > opened);
		Assert.Contains("[Unity/Debug] ### OnInitialized", logs);
	}

	[Fact]
	public void TheStartedScriptReachesEveryAreaThroughBindCustom()
	{
		using (new TestGame())
		{
			// One type of each area: Sylania, home, vehicle, hex map, level, UI, tools.
			object result = SLuaHelper.DoString(null,
				"local go = UnityEngine.GameObject('areas')\n" +
				"local cell = go:AddComponent(HomeSceneCell)\n" +
				"cell.x = 3\n" +
				"local actor = go:AddComponent(WorldMapActor)\n" +
				"actor:setType(2)\n" +
				"local text = go:AddComponent(NativeText)\n" +
				"text.nativeId = 'title'\n" +
				"HexMapLua.SetUseDecorate(false)\n" +
				"local t = { string.format('%.0f', Sylania.MathUtils.Rotate2(90).y), cell.x, actor.type, HexMapLua.IsUseDecorate(),\n" +
				"  LevelPoint.LevelPointType.MONSTER, text.nativeId, RTSHelper.GetLayerMask(8, 9) }\n" +
				"for i = 1, #t do t[i] = tostring(t[i]) end\n" +
				"return table.concat(t, '|')");
			// Rotate2(90).y rounds to 1; MONSTER is 2; GetLayerMask(8, 9) is 256 + 512 = 768.
			Assert.Equal("1|3|2|false|2|title|768", result);
			// The decorate flag is global, so it is set back for other tests.
			HexMapLua.SetUseDecorate(true);
			Object.DestroyImmediate(GameObject.Find("areas"));
		}
	}
}
