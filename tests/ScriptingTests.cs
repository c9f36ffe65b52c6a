/*
 * Runs Lua chunks through TestGame.Lua and SLuaHelper to check how scripts reach C#: module search
 * paths, bound .NET types, overload choice, reflection on unwrapped types, parent-type lookup for
 * wrappers, coroutines that wait on engine work, error reporting, and C# events and listeners that
 * call back into Lua. Each test builds its own TestGame inside a using block and destroys the
 * objects it creates. Values come back as Lua gives them: integers as long, strings as string, nil
 * as null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Sylania.Scripting;
using UnityEngine;
using Xunit;
using static TestGame;

/// <summary>Lua scripts reaching the game through the SLua stand-in, SLuaHelper and the Lua_* wrappers.</summary>
public class ScriptingTests
{
	[Fact]
	public void RequireReadsModulesThroughEachSearchPath()
	{
		using (new TestGame(
			Entry("Assets/Scripts/network/net/codec.lua", "return { x = 1 }"),
			Entry("Assets/Sylania/Scripts/base/util.lua", "return { y = 2 }")))
		{
			// Load logging lets the test see which file each require read; it is turned off in
			// finally so other tests are unaffected.
			SLuaHelper.ms_bLogAllLoadFiles = true;
			object result = null;
			List<string> logs;
			try
			{
				// "net.codec" is found under Assets/Scripts/network and "base.util.lua" under
				// Assets/Sylania/Scripts, the ".lua" suffix accepted; 1 + 2 comes back as the long
				// 3.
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
	public void ScriptWritesAndReadsFilesThroughFileUtils()
	{
		string path = Path.Combine(Path.GetTempPath(), "scripting-" + Guid.NewGuid().ToString("N") + ".txt");
		using (new TestGame())
		{
			try
			{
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
	public void ScriptUsesTheBoundDotNetTypes()
	{
		using (new TestGame())
		{
			// "3,,5" gives a list whose first item is 3 and last 5; TryGetValue returns its found
			// flag and its out value as two Lua results; Substring("hello", 1, 3) is "ell",
			// upper-cased to "ELL".
			Assert.Equal("3,5|two|a-b|8080|ELL", Lua(
				"local list = Sylania.ConvertUtils.ParseIntList('3,,5')\n" +
				"local dict = System.Collections.Generic.Dictionary_2_int_string()\n" +
				"dict:Add(2, 'two')\n" +
				"local found, value = dict:TryGetValue(2)\n" +
				"local uri = System.Uri('http://example.invalid:8080/a?b=1')\n" +
				"return list:getItem(0) .. ',' .. list:getItem(list.Count - 1)\n" +
				"  .. '|' .. (found and value or '') .. '|' .. System.String.Format('{0}-{1}', 'a', 'b')\n" +
				"  .. '|' .. uri.Port .. '|' .. System.String.ToUpper(System.String.Substring('hello', 1, 3))"));
		}
	}

	[Fact]
	public void OverloadIsChosenByTheLuaValue()
	{
		using (new TestGame())
		{
			// a float takes the float overload; an integer table of a Vector3 reaches it when no integral overload fits;
			// a table picks the struct whose fields are its keys; integers pick Color32 over Color
			Assert.Equal("2.5|7|1.0,2.0,3.0|4.0,5.0,nil|10,20,30,40", Lua(
				"local P = Sylania.ConvertUtils.Parse\n" +
				"local v3, v2, c = P('1,2,3', {x=0,y=0,z=0}), P('4,5', {x=0,y=0}), P('10,20,30,40', {r=0,g=0,b=0,a=0})\n" +
				"return P('2.5', 1.5) .. '|' .. P('7', 1) .. '|' .. v3.x .. ',' .. v3.y .. ',' .. v3.z\n" +
				"  .. '|' .. v2.x .. ',' .. v2.y .. ',' .. tostring(v2.z) .. '|' .. c.r .. ',' .. c.g .. ',' .. c.b .. ',' .. c.a"));
		}
	}

	[Fact]
	public void ObjectsOfTypesWithNoWrapperAreReachedByReflection()
	{
		using (new TestGame(Entry("Assets/Data/Config/language.csv", "id,text\n1001,Hello\n1002,Bye\n")))
		{
			// The list of ids has no wrapper: "#" gives its count and ids[1] is C#'s index 1, so
			// "1002". The dictionary from "1|10,2|20" has 2 entries; assigning d[3] adds a third.
			// Reading an unknown property gives nil, setting one raises "no property Nope in
			// List`1".
			Assert.Equal("2,1002|2,2,20,true,false|30,3|nil|no property Nope in List`1", Lua(
				"local ids = CSVFileHelper.GetAllIDs()\n" +
				"local d = Sylania.ConvertUtils.StringToDict('1|10,2|20')\n" +
				"local line = #ids .. ',' .. ids[1] .. '|' .. d.Count .. ',' .. #d .. ',' .. d[2] .. ',' .. tostring(d:ContainsKey(2)) .. ',' .. tostring(d:ContainsKey(3))\n" +
				"d[3] = 30\n" +
				"local ok, e = pcall(function() ids.Nope = 1 end)\n" +
				"return line .. '|' .. d[3] .. ',' .. d.Count .. '|' .. tostring(ids.Nope) .. '|' .. tostring(e):gsub('^.-:%d+: ', '')"));
		}
	}

	[Fact]
	public void BoundComponentReachesTheMembersOfItsEngineParentType()
	{
		using (new TestGame())
		{
			// enabled, gameObject and transform come from the engine's component types; tostring
			// uses the engine's "name (Type)" form.
			Assert.Equal("probe,probe,probe (NumberEffect)", Lua(
				"local ne = UnityEngine.GameObject('probe'):AddComponent(NumberEffect)\n" +
				"ne.enabled = false\n" +
				"return ne.gameObject.name .. ',' .. ne.transform.name .. ',' .. tostring(ne:GetComponent(NumberEffect))"));
			Assert.False(GameObject.Find("probe").GetComponent<NumberEffect>().enabled);
		}
	}

	[Fact]
	public void YieldSuspendsTheScriptUntilTheEngineCoroutineIsDone()
	{
		// Port 0 lets the system pick a free port, read back from LocalEndpoint.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		try
		{
			using (new TestGame())
			{
				// the task is done at once (the archive is in no storage: it is listed), the request when the listener answers
				Lua("local data = Sylania.JsonUtils.FromString('{\"archives\":[{\"name\":\"a.zip\",\"size\":3,\"startup\":true}]}', Sylania.Assets.VersionData)\n" +
					"coroutine.wrap(function()\n" +
					"  local task\n" +
					"  Yield(Sylania.Assets.Helper.GetDownloadTask(data, function(t) task = t end))\n" +
					"  local request = Sylania.Async.HttpRequest('http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/')\n" +
					"  Yield(request)\n" +
					"  result = task.count .. ',' .. task:GetPackage(0).name .. '|' .. request.text\n" +
					"end)()");
				// Once the request is connected, two frames pass without a reply, so the coroutine
				// is still waiting at the second Yield and result is nil.
				using (TcpClient client = listener.AcceptTcpClient())
				{
					Frames(2);
					Assert.Null(Lua("return result"));
					byte[] response = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2\r\n\r\nhi");
					// A minimal HTTP/1.0 reply whose 2-byte body "hi" becomes request.text.
					client.GetStream().Write(response, 0, response.Length);
				}
				// Frames are pumped until the coroutine resumes and sets the global; task.count is
				// 1 for the single listed archive.
				WaitFor(() => Host.Frame() && Lua("return result") != null);
				Assert.Equal("1,a.zip|hi", Lua("return result"));
			}
		}
		finally
		{
			listener.Stop();
		}
	}

	[Fact]
	public void WrapperErrorsReachLuaAsLuaErrors()
	{
		using (new TestGame())
		{
			// wrong argument type, no overload for the arguments, an exception inside the called method
			Assert.Equal("arg 1 expects Int32, got table|No matched override function Parse to call|startIndex", Lua(
				"local function message(f) local ok, e = pcall(f) assert(not ok) return (tostring(e):gsub('^.-:%d+: ', '')) end\n" +
				"return message(function() local s = Sylania.ConvertUtils.ReadableBytes({}) end)\n" +
				"  .. '|' .. message(function() local c = Sylania.ConvertUtils.Parse('1', {}, 3) end)\n" +
				"  .. '|' .. (message(function() local s = System.String.Substring('abc', 7) end):match('startIndex') or '')"));
			// an error nobody catches ends the chunk (logged), and the VM goes on
			List<string> logs = Logs(() => Assert.Null(Lua("Sylania.ConvertUtils.ReadableBytes('x')")));
			Assert.Contains(logs, line => line.Contains("expects Int32"));
			// After the logged error the same VM still runs chunks.
			Assert.Equal(2L, Lua("return 1 + 1"));
		}
	}

	[Fact]
	public void LuaListenerOnAPointerHandlerRunsWhenTheEventComes()
	{
		using (new TestGame())
		{
			// Listeners set from Lua; the down listener stores 'down' only when it receives a
			// non-nil event.
			var handler = (Sylania.UI.PointerHandler)Lua(
				"events = {}\n" +
				"local handler = UnityEngine.GameObject('button'):AddComponent(Sylania.UI.PointerHandler)\n" +
				"handler:SetClickListener(function(e) events[#events + 1] = 'click' end)\n" +
				"handler:SetDoubleClickListener(function(e) events[#events + 1] = 'double' end)\n" +
				"handler:SetDownListener(function(e) events[#events + 1] = e and 'down' end)\n" +
				"return handler");
			var data = new UnityEngine.EventSystems.PointerEventData(null);
			handler.OnPointerDown(data);
			handler.OnPointerClick(data);
			handler.OnPointerClick(data);
			// The second click, coming right after the first, fires only the double-click
			// listener.
			Assert.Equal("down,click,double", Lua("return table.concat(events, ',')"));
			UnityEngine.Object.DestroyImmediate(handler.gameObject);
		}
	}

	[Fact]
	public void PointerHandlerListenersAndClickDuration()
	{
		using (new TestGame())
		{
			// Up is cleared before the event, so it adds nothing. Click 1 fires set and added
			// listeners; after four frames, past the 0.1 s duration, click 2 is single again;
			// click 3 is a double; click 4 starts a new single. SetClickListener then replaces
			// both click listeners, so the last click gives only "set".
			var handler = new GameObject("button").AddComponent<Sylania.UI.PointerHandler>();
			var events = new List<string>();
			handler.SetClickListener(e => events.Add("first"));
			handler.AddClickListener(e => events.Add("added"));
			handler.SetDoubleClickListener(e => events.Add("double"));
			handler.SetUpListener(e => events.Add("up"));
			handler.ClearUpListener();
			handler.SetClickDuration(0.1f);
			var data = new UnityEngine.EventSystems.PointerEventData(null);
			handler.OnPointerUp(data);
			handler.OnPointerClick(data);
			Frames(4);
			handler.OnPointerClick(data);
			handler.OnPointerClick(data);
			handler.OnPointerClick(data);
			handler.SetClickListener(e => events.Add("set"));
			Frames(4);
			handler.OnPointerClick(data);
			Assert.Equal(new[] { "first", "added", "first", "added", "double", "first", "added", "set" }, events);
			UnityEngine.Object.DestroyImmediate(handler.gameObject);
		}
	}

	[Fact]
	public void CallbackFromCSharpRunsTheLuaFunctionThroughLuaDelegation()
	{
		using (new TestGame())
		{
			// GameApp's table has no StartHotUpdate: it is found on its parent, Sylania.App
			Assert.Equal(true, Lua(
				"local updated\n" +
				"Sylania.App.GetInstance():StartHotUpdate(function(ok) updated = ok end)\n" +
				"return updated"));
		}
	}

	[Fact]
	public void DelegatesAreAddedAndRemovedByTheOperationLuaGives()
	{
		using (new TestGame())
		{
			// Assigning { '+=', f } or { '-=', f } adds or removes a handler; after adding f and g
			// and removing f, Close fires only g.
			Assert.Equal("g", Lua(
				"local calls = {}\n" +
				"local function f() calls[#calls + 1] = 'f' end\n" +
				"local connection = Sylania.Net.TcpConnection()\n" +
				"connection.Closed = { '+=', f }\n" +
				"connection.Closed = { '+=', function() calls[#calls + 1] = 'g' end }\n" +
				"connection.Closed = { '-=', f }\n" +
				"connection:Close()\n" +
				"return table.concat(calls, ',')"));
		}
	}

	[Fact]
	public void ErrorInALuaCallbackIsLoggedAndTheOtherListenersStillRun()
	{
		using (new TestGame())
		{
			// The first listener raises a Lua error; the error is logged and the second listener
			// still runs.
			var handler = (Sylania.UI.DragHandler)Lua(
				"dragged = false\n" +
				"local handler = UnityEngine.GameObject('drag'):AddComponent(Sylania.UI.DragHandler)\n" +
				"handler:AddDragListener(function(e) error('drag failed') end)\n" +
				"handler:AddDragListener(function(e) dragged = true end)\n" +
				"return handler");
			List<string> logs = Logs(() => handler.OnDrag(new UnityEngine.EventSystems.PointerEventData(null)));
			Assert.Contains(logs, line => line.Contains("drag failed"));
			Assert.Equal(true, Lua("return dragged"));
			UnityEngine.Object.DestroyImmediate(handler.gameObject);
		}
	}

	[Fact]
	public void ScriptSpringsAnObjectsScale()
	{
		using (new TestGame())
		{
			// Scale starts at zero and springs to (2,2,2) with the two tuning values 200 and 30.
			var spring = (Sylania.Unity.Spring)Lua(
				"return Sylania.Unity.Spring.CreateSpring(UnityEngine.GameObject('spring'), { x = 0, y = 0, z = 0 }, { x = 2, y = 2, z = 2 }, 200, 30)");
			Assert.Equal(Vector3.zero, spring.transform.localScale);
			// The spring disables itself when done; 300 frames bound the loop if it never settles.
			for (int frame = 0; frame < 300 && spring.enabled; frame++)
				Host.Frame();
			Assert.False(spring.enabled);
			Assert.Equal(new Vector3(2, 2, 2), spring.transform.localScale);
			UnityEngine.Object.DestroyImmediate(spring.gameObject);
		}
	}

	[Fact]
	public void OrbitViewerTurnsTheViewerToTheAnglesATransitionGives()
	{
		using (new TestGame())
		{
			// The viewer is set from C#, the angles and distance from Lua.
			var orbit = new GameObject("orbit target").AddComponent<Sylania.Game.Unity.OrbitViewer>();
			orbit.viewer = new GameObject("camera").transform;
			Lua("local orbit = UnityEngine.GameObject.Find('orbit target'):GetComponent(Sylania.Game.Unity.OrbitViewer)\n" +
				"orbit.pitch = 0\n" +
				"orbit.distance = 10\n" +
				"orbit:Transition(90, 0)");
			// After the transition pitch is exactly 90, which puts the viewer 10 units straight
			// above the target.
			Frames(90);
			Assert.Equal(90f, orbit.pitch);
			Near(new Vector3(0, 10, 0), orbit.viewer.position);
			UnityEngine.Object.DestroyImmediate(orbit.viewer.gameObject);
			UnityEngine.Object.DestroyImmediate(orbit.gameObject);
		}
	}
}
