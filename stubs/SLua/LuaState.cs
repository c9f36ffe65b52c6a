// Stand-in for SLua's LuaState: one Lua VM (KeraLua), the bridge that lets Lua call C# functions, and script loading.
using System;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;
using UnityEngine;

namespace SLua
{
	public partial class LuaState
	{
		/// <summary>The VM the wrappers work on; LuaSvr creates it.</summary>
		public static LuaState main;

		/// <summary>Reads a script for `require`: gets the module name as written, returns its bytes (and the file's name) or null.</summary>
		public delegate byte[] LoaderDelegate(string fn, ref string absoluteFn);

		public LoaderDelegate loaderDelegate;

		/// <summary>Every VM opened, by its main thread; a former VM stays open, since C# delegates may still call into it.</summary>
		static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

		internal Lua lua;
		internal int registerRef;
		internal int errorHandlerRef;
		internal int objectsRef;
		internal int metatablesRef;
		internal int defaultMetatableRef;
		internal ObjectCache cache = new ObjectCache();
		internal Dictionary<IntPtr, LuaFunction> luaFunctions = new Dictionary<IntPtr, LuaFunction>();

		/// <summary>
		/// Every C# function Lua can call is one native closure of Dispatch with the function's index as upvalue,
		/// so only this one delegate is handed to native code; the static field keeps it from being collected.
		/// </summary>
		static readonly KeraLua.LuaFunction dispatcher = Dispatch;
		static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
		// Keyed by target and method: delegates of static methods all hash alike, which would make the lookup walk every entry.
		static readonly Dictionary<(object, MethodInfo), int> functionIndex = new Dictionary<(object, MethodInfo), int>();

		static readonly LuaCSFunction logFunction = Log;
		static readonly LuaCSFunction logErrorFunction = LogError;
		static readonly LuaCSFunction collectFunction = Collect;
		static readonly LuaCSFunction toStringFunction = ObjectToString;
		static readonly LuaCSFunction loadModuleFunction = LoadModule;
		static readonly LuaCSFunction arrayIndexFunction = ArrayIndex;

		// Runs once per VM. C# functions come in as arguments; the ones wrapped by `wrap` follow the wrappers'
		// protocol (true then results, or false and a message), and the error is raised here, in Lua.
		const string bootstrap = @"
local log, logError, collect, tostr, loadModule, arrayIndex = ...
local classes = {}
local metatables = {}
local objects = setmetatable({}, { __mode = 'v' })

local function check(ok, ...)
	if ok then return ... end
	error((...), 2)
end

local function wrap(f)
	return function(...) return check(f(...)) end
end
log, logError, tostr, loadModule, arrayIndex = wrap(log), wrap(logError), wrap(tostr), wrap(loadModule), wrap(arrayIndex)

local function parentOf(c)
	return c.parentName and classes[c.parentName]
end

local function register(spec, name, ctor, parentName)
	local S = spec.static
	local c = { name = name, static = S, parentName = parentName,
		methods = {}, getters = {}, setters = {}, sgetters = {}, ssetters = {} }
	for i = 1, #spec do
		local e = spec[i]
		local kind, k, f, g = e[1], e[2], e[3], e[4]
		if kind == 1 then c.methods[k] = wrap(f)
		elseif kind == 2 then rawset(S, k, wrap(f))
		elseif kind == 3 then c.getters[k] = f and wrap(f); c.setters[k] = g and wrap(g)
		else c.sgetters[k] = f and wrap(f); c.ssetters[k] = g and wrap(g) end
	end
	classes[name] = c
	rawset(S, '__fullname', name)
	local construct = ctor and wrap(ctor)
	setmetatable(S, {
		__index = function(t, k)
			local cls = c
			repeat
				local g = cls.sgetters[k]
				if g then return g(t) end
				local m = cls.methods[k]
				if m then return m end
				local p = parentOf(cls)
				if p then
					local v = rawget(p.static, k)
					if v ~= nil then return v end
				end
				cls = p
			until not cls
		end,
		__newindex = function(t, k, v)
			local cls = c
			repeat
				local s = cls.ssetters[k]
				if s then s(t, v) return end
				cls = parentOf(cls)
			until not cls
			rawset(t, k, v)
		end,
		__call = construct and function(t, ...) return construct(t, ...) end,
	})
	metatables[name] = {
		__name = name, __slua = true, __gc = collect, __tostring = tostr,
		__index = function(u, k)
			local cls = c
			repeat
				local m = cls.methods[k]
				if m then return m end
				local g = cls.getters[k]
				if g then return g(u) end
				cls = parentOf(cls)
			until not cls
		end,
		__newindex = function(u, k, v)
			local cls = c
			repeat
				local s = cls.setters[k]
				if s then s(u, v) return end
				if cls.getters[k] then error('property ' .. k .. ' of ' .. name .. ' is read-only', 2) end
				cls = parentOf(cls)
			until not cls
			error('no property ' .. tostring(k) .. ' in ' .. name, 2)
		end,
	}
end

local defaultMetatable = { __name = 'System.Object', __slua = true, __gc = collect, __tostring = tostr }
metatables['System.Array'] = { __name = 'System.Array', __slua = true, __gc = collect, __tostring = tostr,
	__index = arrayIndex, __len = function(u) return u.Length end }

local function errorHandler(msg)
	msg = debug.traceback(tostring(msg), 2)
	logError(msg)
	return msg
end

print = function(...)
	local t = {}
	for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
	log(table.concat(t, '\t'))
end

table.insert(package.searchers, 2, function(name)
	local chunk, where = loadModule(name)
	if chunk then return chunk, where end
	return where
end)

return register, errorHandler, objects, metatables, defaultMetatable
";

		public LuaState()
		{
			lua = new Lua(true);
			lua.Encoding = System.Text.Encoding.UTF8;
			L = lua.Handle;
			states.Add(L, this);
			if (lua.LoadString(bootstrap, "=slua") != LuaStatus.OK)
				throw new Exception(lua.ToString(-1, false));
			foreach (LuaCSFunction f in new[] { logFunction, logErrorFunction, collectFunction, toStringFunction, loadModuleFunction, arrayIndexFunction })
				pushFunction(L, f);
			if (lua.PCall(6, 5, 0) != LuaStatus.OK)
				throw new Exception(lua.ToString(-1, false));
			defaultMetatableRef = lua.Ref(LuaRegistry.Index);
			metatablesRef = lua.Ref(LuaRegistry.Index);
			objectsRef = lua.Ref(LuaRegistry.Index);
			errorHandlerRef = lua.Ref(LuaRegistry.Index);
			registerRef = lua.Ref(LuaRegistry.Index);
		}

		public IntPtr L { get; private set; }

		/// <summary>Runs a chunk; an error is logged with its traceback and gives null. Returns the chunk's first result.</summary>
		public object doBuffer(byte[] bytes, string chunkName)
		{
			int top = lua.GetTop();
			try
			{
				lua.RawGetInteger(LuaRegistry.Index, errorHandlerRef);
				if (lua.LoadBuffer(bytes, chunkName) != LuaStatus.OK)
				{
					Debug.LogError(lua.ToString(-1, false));
					return null;
				}
				if (lua.PCall(0, 1, top + 1) != LuaStatus.OK)
					return null;
				return LuaObject.checkVar(L, top + 2, typeof(object));
			}
			finally
			{
				lua.SetTop(top);
			}
		}

		public object doString(string code, string chunkName)
		{
			return doBuffer(System.Text.Encoding.UTF8.GetBytes(code), chunkName);
		}

		/// <summary>The state that owns l (l may be one of its coroutines).</summary>
		internal static LuaState get(IntPtr l)
		{
			return states[Lua.FromIntPtr(l).MainThread.Handle];
		}

		internal static void pushFunction(IntPtr l, LuaCSFunction f)
		{
			int index;
			var key = (f.Target, f.Method);
			if (!functionIndex.TryGetValue(key, out index))
			{
				index = functions.Count;
				functions.Add(f);
				functionIndex.Add(key, index);
			}
			Lua lua = Lua.FromIntPtr(l);
			lua.PushInteger(index);
			lua.PushCClosure(dispatcher, 1);
		}

		static int Dispatch(IntPtr l)
		{
			try
			{
				return functions[(int)Lua.FromIntPtr(l).ToInteger(Lua.UpValueIndex(1))](l);
			}
			catch (Exception e)
			{
				// The wrappers catch their own exceptions; this only guards the way in, no exception may unwind into native code.
				return LuaObject.error(l, e);
			}
		}

		static int Log(IntPtr l)
		{
			Debug.Log(Lua.FromIntPtr(l).ToString(1, false));
			LuaObject.pushValue(l, true);
			return 1;
		}

		static int LogError(IntPtr l)
		{
			Debug.LogError(Lua.FromIntPtr(l).ToString(1, false));
			LuaObject.pushValue(l, true);
			return 1;
		}

		static int Collect(IntPtr l)
		{
			get(l).cache.remove(LuaObject.userdataIndex(l, 1));
			return 0;
		}

		static int ObjectToString(IntPtr l)
		{
			object o = LuaObject.checkVar(l, 1, typeof(object));
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, o == null ? "null" : o.ToString());
			return 2;
		}

		static int ArrayIndex(IntPtr l)
		{
			Array array = (Array)LuaObject.checkSelf(l);
			Lua lua = Lua.FromIntPtr(l);
			LuaObject.pushValue(l, true);
			if (lua.Type(2) == LuaType.Number)
				LuaObject.pushValue(l, array.GetValue((int)lua.ToNumber(2)));
			else if (lua.ToString(2, false) == "Length")
				LuaObject.pushValue(l, array.Length);
			else
				lua.PushNil();
			return 2;
		}

		/// <summary>The `require` searcher: true, chunk, name when found; true, nil, message when not; false, message on a syntax error.</summary>
		static int LoadModule(IntPtr l)
		{
			Lua lua = Lua.FromIntPtr(l);
			string name = lua.ToString(1, false);
			LuaState state = get(l);
			string fileName = name;
			byte[] bytes = state.loaderDelegate == null ? null : state.loaderDelegate(name, ref fileName);
			if (bytes == null)
			{
				LuaObject.pushValue(l, true);
				lua.PushNil();
				LuaObject.pushValue(l, "no file '" + name + "' in the search paths");
				return 3;
			}
			LuaObject.pushValue(l, true);
			if (lua.LoadBuffer(bytes, "@" + fileName) != LuaStatus.OK)
			{
				lua.Remove(-2);
				LuaObject.pushValue(l, false);
				lua.Insert(-2);
				return 2;
			}
			LuaObject.pushValue(l, fileName);
			return 3;
		}
	}
}
