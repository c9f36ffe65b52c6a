using System;
using System.Collections.Generic;
using System.IO;
using SLua;
using Sylania.Scripting;
using UnityEngine;
using Xunit;
using static TestGame;

/// <summary>Lua scripts reaching the game through the SLua stand-in, SLuaHelper and the Lua_* wrappers.</summary>
public class ScriptingTests
{
	static object Lua(string code)
	{
		return SLuaHelper.DoString(null, code);
	}

	static void Register(params Action<IntPtr>[] regs)
	{
		foreach (var reg in regs)
			reg(LuaSvr.mainState.L);
	}

	[Fact]
	public void RequireReadsModulesThroughEachSearchPath()
	{
		using (new TestGame(
			Entry("Assets/Scripts/network/net/codec.lua", "return { x = 1 }"),
			Entry("Assets/Sylania/Scripts/base/util.lua", "return { y = 2 }")))
		{
			SLuaHelper.ms_bLogAllLoadFiles = true;
			object result = null;
			List<string> logs;
			try
			{
				logs = Logs(() => result = Lua("return require('net.codec').x + require('base.util.lua').y"));
			}
			finally
			{
				SLuaHelper.ms_bLogAllLoadFiles = false;
			}
			Assert.Equal(3L, result);
			Assert.Contains(logs, line => line.Contains("Assets/Scripts/network/net/codec.lua"));
			Assert.Contains(logs, line => line.Contains("Assets/Sylania/Scripts/base/util.lua"));
		}
	}

	[Fact]
	public void ScriptCallsASylaniaMethodAndGetsItsResult()
	{
		using (new TestGame())
		{
			Register(Lua_Sylania_ConvertUtils.reg);
			Assert.Equal("1 KB", Lua("return Sylania.ConvertUtils.ReadableBytes(1536)"));
		}
	}

	[Fact]
	public void ScriptWritesAndReadsFilesThroughFileUtils()
	{
		string path = Path.Combine(Path.GetTempPath(), "scripting-" + Guid.NewGuid().ToString("N") + ".txt");
		using (new TestGame())
		{
			try
			{
				Register(Lua_Sylania_FileUtils.reg);
				Assert.Equal("\uFEFFabc|3", Lua(
					"local path = '" + path.Replace("\\", "/") + "'\n" +
					"Sylania.FileUtils.WriteAllText(path, '\\239\\187\\191abc')\n" +
					"local bytes = Sylania.FileUtils.StripBOM(Sylania.FileUtils.ReadAllBytes(path), path)\n" +
					"return Sylania.FileUtils.ReadAllText(path) .. '|' .. #bytes"));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}

	[Fact]
	public void ScriptCreatesAndChangesAGameObject()
	{
		using (new TestGame())
		{
			Register(Lua_UnityEngine_GameObject.reg, Lua_Sylania_UI_PointerHandler.reg);
			var made = (GameObject)Lua("local go = UnityEngine.GameObject('made in lua')\n" +
				"go.layer = 5\n" +
				"go:SetActive(false)\n" +
				"go:AddComponent(Sylania.UI.PointerHandler)\n" +
				"return go");
			Assert.Equal("made in lua", made.name);
			Assert.Equal(5, made.layer);
			Assert.False(made.activeSelf);
			Assert.NotNull(made.GetComponent<Sylania.UI.PointerHandler>());
			UnityEngine.Object.DestroyImmediate(made);
		}
	}

	[Fact]
	public void ScriptUsesTheBoundDotNetTypes()
	{
		using (new TestGame())
		{
			Register(Lua_Sylania_ConvertUtils.reg, Lua_System_Collections_Generic_List_1_int.reg,
				Lua_System_Collections_Generic_Dictionary_2_int_string.reg, Lua_System_String.reg, Lua_System_Uri.reg);
			Assert.Equal("3,0,5|two|a-b|8080|ELL", Lua(
				"local list = Sylania.ConvertUtils.ParseIntList('3,,5')\n" +
				"local dict = System.Collections.Generic.Dictionary_2_int_string()\n" +
				"dict:Add(2, 'two')\n" +
				"local found, value = dict:TryGetValue(2)\n" +
				"local uri = System.Uri('http://example.invalid:8080/a?b=1')\n" +
				"return list:getItem(0) .. ',' .. list:getItem(1) .. ',' .. list:getItem(list.Count - 1)\n" +
				"  .. '|' .. (found and value or '') .. '|' .. System.String.Format('{0}-{1}', 'a', 'b')\n" +
				"  .. '|' .. uri.Port .. '|' .. System.String.ToUpper(System.String.Substring('hello', 1, 3))"));
		}
	}

	[Fact]
	public void WrapperErrorsReachLuaAsLuaErrors()
	{
		using (new TestGame())
		{
			Register(Lua_Sylania_ConvertUtils.reg, Lua_System_String.reg);
			// wrong argument type, no overload for the arguments, an exception inside the called method
			Assert.Equal("arg 1 expects Int32, got table|No matched override function Parse to call|startIndex", Lua(
				"local function message(f) local ok, e = pcall(f) assert(not ok) return (tostring(e):gsub('^.-:%d+: ', '')) end\n" +
				"return message(function() local s = Sylania.ConvertUtils.ReadableBytes({}) end)\n" +
				"  .. '|' .. message(function() local c = Sylania.ConvertUtils.Parse('1', {}, 3) end)\n" +
				"  .. '|' .. (message(function() local s = System.String.Substring('abc', 7) end):match('startIndex') or '')"));
			// an error nobody catches ends the chunk (logged), and the VM goes on
			List<string> logs = Logs(() => Assert.Null(Lua("Sylania.ConvertUtils.ReadableBytes('x')")));
			Assert.Contains(logs, line => line.Contains("expects Int32"));
			Assert.Equal(2L, Lua("return 1 + 1"));
		}
	}
}
