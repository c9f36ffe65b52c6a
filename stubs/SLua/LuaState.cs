// Stand-in for SLua's LuaState: one Lua VM (KeraLua), the bridge that lets Lua call C# functions, members of objects with no wrapper by reflection, Yield, and script loading.
using System;
using System.Collections;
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
		static readonly LuaCSFunction reflectIndexFunction = ReflectIndex;
		static readonly LuaCSFunction reflectNewIndexFunction = ReflectNewIndex;
		static readonly LuaCSFunction reflectCallFunction = ReflectCall;
		static readonly LuaCSFunction startYieldFunction = StartYield;

		/// <summary>The engine object whose coroutines run what Yield waits on.</summary>
		static MonoBehaviour yieldRunner;

		// Runs once per VM. C# functions come in as arguments; the ones wrapped by `wrap` follow the wrappers'
		// protocol (true then results, or false and a message), and the error is raised here, in Lua.
		const string bootstrap = @"
local log, logError, collect, tostr, loadModule, reflectIndex, reflectNewIndex, reflectCall, startYield = ...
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
log, logError, tostr, loadModule = wrap(log), wrap(logError), wrap(tostr), wrap(loadModule)
reflectIndex, reflectNewIndex, reflectCall, startYield = wrap(reflectIndex), wrap(reflectNewIndex), wrap(reflectCall), wrap(startYield)

local function parentOf(c)
	return c.parentName and classes[c.parentName]
end

-- The field, property or item k of u, or a function calling its method k; by reflection on typeName's members, or on u's own type.
local function reflected(u, k, typeName)
	local isMethod, v = reflectIndex(u, k, typeName)
	if isMethod then return function(self, ...) return reflectCall(self, k, typeName, ...) end end
	return v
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
				local p = parentOf(cls)
				-- A parent with no wrapper of its own: its members by reflection.
				if not p and cls.parentName then return reflected(u, k, cls.parentName) end
				cls = p
			until not cls
		end,
		__newindex = function(u, k, v)
			local cls = c
			repeat
				local s = cls.setters[k]
				if s then s(u, v) return end
				if cls.getters[k] then error('property ' .. k .. ' of ' .. name .. ' is read-only', 2) end
				local p = parentOf(cls)
				if not p and cls.parentName then return reflectNewIndex(u, k, v, cls.parentName) end
				cls = p
			until not cls
			error('no property ' .. tostring(k) .. ' in ' .. name, 2)
		end,
	}
end

-- An object of a type with no wrapper: its public fields, properties and methods, and the items of a list or dictionary, by reflection.
local defaultMetatable = { __name = 'System.Object', __slua = true, __gc = collect, __tostring = tostr,
	__index = reflected,
	__newindex = reflectNewIndex, __len = function(u) return u.Count end }
metatables['System.Array'] = { __name = 'System.Array', __slua = true, __gc = collect, __tostring = tostr,
	__index = defaultMetatable.__index, __len = function(u) return u.Length end }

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

-- Suspends the running coroutine until obj (an IEnumerator or a yield instruction) is done as an engine coroutine.
Yield = function(obj)
	local co, main = coroutine.running()
	if main then error('Yield is called outside a coroutine', 2) end
	if startYield(obj, co) then coroutine.yield() end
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
			foreach (LuaCSFunction f in new[] { logFunction, logErrorFunction, collectFunction, toStringFunction, loadModuleFunction,
				reflectIndexFunction, reflectNewIndexFunction, reflectCallFunction, startYieldFunction })
				pushFunction(L, f);
			if (lua.PCall(9, 5, 0) != LuaStatus.OK)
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

		/// <summary>
		/// Runs the function; when no overload matched only because a number was an integer or a float, runs it again
		/// letting any number match any numeric type (an integer reaches a float overload when no integral one is offered).
		/// </summary>
		static int Dispatch(IntPtr l)
		{
			Lua lua = Lua.FromIntPtr(l);
			bool lenient = LuaObject.lenientNumbers, refused = LuaObject.numberRefused, matched = LuaObject.matched;
			try
			{
				LuaCSFunction f = functions[(int)lua.ToInteger(Lua.UpValueIndex(1))];
				LuaObject.lenientNumbers = LuaObject.numberRefused = LuaObject.matched = false;
				int results = f(l);
				if (LuaObject.numberRefused && !LuaObject.matched && results > 0 && !lua.ToBoolean(-results))
				{
					lua.Pop(results);
					LuaObject.lenientNumbers = true;
					results = f(l);
				}
				return results;
			}
			catch (Exception e)
			{
				// The wrappers catch their own exceptions; this only guards the way in, no exception may unwind into native code.
				return LuaObject.error(l, e);
			}
			finally
			{
				LuaObject.lenientNumbers = lenient;
				LuaObject.numberRefused = refused;
				LuaObject.matched = matched;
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

		const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

		/// <summary>
		/// true when key 2 names a method of the object in slot 1; else false and the field, property or item it names (nil when none).
		/// The members are those of the type named in slot 3, or of the object's own type.
		/// </summary>
		static int ReflectIndex(IntPtr l)
		{
			object o = LuaObject.checkSelf(l);
			Lua lua = Lua.FromIntPtr(l);
			Type type = reflectedType(l, 3, o);
			LuaObject.pushValue(l, true);
			if (lua.Type(2) == LuaType.String)
			{
				string name = lua.ToString(2, false);
				FieldInfo field = type.GetField(name, Members);
				PropertyInfo property = propertyOf(type, name);
				if (field != null || property != null)
				{
					LuaObject.pushValue(l, false);
					LuaObject.pushValue(l, field != null ? field.GetValue(o) : property.GetValue(o));
					return 3;
				}
				if (Array.Exists(type.GetMethods(Members), m => m.Name == name))
				{
					LuaObject.pushValue(l, true);
					return 2;
				}
			}
			LuaObject.pushValue(l, false);
			IDictionary dictionary = o as IDictionary;
			if (dictionary != null)
			{
				object key = LuaObject.checkVar(l, 2, itemTypes(o)[0]);
				LuaObject.pushValue(l, dictionary.Contains(key) ? dictionary[key] : null);
			}
			else if (o is IList && lua.Type(2) == LuaType.Number)
				LuaObject.pushValue(l, ((IList)o)[(int)LuaObject.checkVar(l, 2, typeof(int))]);
			else
				lua.PushNil();
			return 3;
		}

		/// <summary>Sets the field, property or item that key 2 names in the object in slot 1 to the value in slot 3; members as ReflectIndex's, type name in slot 4.</summary>
		static int ReflectNewIndex(IntPtr l)
		{
			object o = LuaObject.checkSelf(l);
			Lua lua = Lua.FromIntPtr(l);
			Type type = reflectedType(l, 4, o);
			string name = lua.Type(2) == LuaType.String ? lua.ToString(2, false) : null;
			FieldInfo field = name == null ? null : type.GetField(name, Members);
			PropertyInfo property = name == null ? null : propertyOf(type, name);
			Type[] items = itemTypes(o);
			if (field != null)
				field.SetValue(o, LuaObject.checkVar(l, 3, field.FieldType));
			else if (property != null && property.CanWrite)
				property.SetValue(o, LuaObject.checkVar(l, 3, property.PropertyType));
			else if (o is IDictionary)
				((IDictionary)o)[LuaObject.checkVar(l, 2, items[0])] = LuaObject.checkVar(l, 3, items[1]);
			else if (o is IList && lua.Type(2) == LuaType.Number)
				((IList)o)[(int)LuaObject.checkVar(l, 2, typeof(int))] = LuaObject.checkVar(l, 3, items[0]);
			else
				return LuaObject.error(l, "no property " + lua.ToString(2, false) + " in " + type.Name);
			LuaObject.pushValue(l, true);
			return 1;
		}

		/// <summary>
		/// Calls the public method named in slot 2 on the object in slot 1 with the arguments after slot 3, choosing the overload as the wrappers do;
		/// the methods are those of the type named in slot 3, or of the object's own type.
		/// </summary>
		static int ReflectCall(IntPtr l)
		{
			object o = LuaObject.checkSelf(l);
			Lua lua = Lua.FromIntPtr(l);
			string name = lua.ToString(2, false);
			int top = lua.GetTop();
			foreach (MethodInfo method in reflectedType(l, 3, o).GetMethods(Members))
			{
				Type[] types = Array.ConvertAll(method.GetParameters(), p => p.ParameterType);
				if (method.Name != name || method.IsGenericMethodDefinition || !LuaObject.matchType(l, top, 4, types))
					continue;
				object[] args = new object[types.Length];
				for (int i = 0; i < types.Length; i++)
					args[i] = LuaObject.checkVar(l, 4 + i, types[i]);
				object result;
				try
				{
					result = method.Invoke(o, args);
				}
				catch (TargetInvocationException e)
				{
					return LuaObject.error(l, e.InnerException);
				}
				LuaObject.pushValue(l, true);
				if (method.ReturnType == typeof(void))
					return 1;
				LuaObject.pushValue(l, result);
				return 2;
			}
			return LuaObject.error(l, "No matched override function " + name + " to call");
		}

		/// <summary>The public instance property of type named name that takes no index, or null.</summary>
		static PropertyInfo propertyOf(Type type, string name)
		{
			return Array.Find(type.GetProperties(Members), p => p.Name == name && p.GetIndexParameters().Length == 0);
		}

		/// <summary>The type named in slot p, or o's own type when the slot holds none.</summary>
		static Type reflectedType(IntPtr l, int p, object o)
		{
			Lua lua = Lua.FromIntPtr(l);
			return lua.Type(p) == LuaType.String ? LuaObject.findType(lua.ToString(p, false)) : o.GetType();
		}

		/// <summary>The type arguments of the generic collection o is (key and value of a dictionary, item of a list).</summary>
		static Type[] itemTypes(object o)
		{
			Type type = Array.Find(o.GetType().GetInterfaces(), i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IDictionary<,>) || i.GetGenericTypeDefinition() == typeof(IList<>)));
			return type == null ? new[] { typeof(object), typeof(object) } : type.GetGenericArguments();
		}

		/// <summary>
		/// Runs the object in slot 1 as an engine coroutine that resumes the Lua thread in slot 2 when the object is done;
		/// gives false when it was done at once, so the thread must not yield.
		/// </summary>
		static int StartYield(IntPtr l)
		{
			object o = LuaObject.checkVar(l, 1, typeof(object));
			Lua lua = Lua.FromIntPtr(l);
			lua.PushCopy(2);
			int threadRef = lua.Ref(LuaRegistry.Index);
			if (yieldRunner == null)
				yieldRunner = new GameObject("LuaSvrGameObject").AddComponent<LuaSvrGameObject>();
			Coroutine coroutine = yieldRunner.StartCoroutine(ResumeAfter(o, get(l), threadRef));
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, !coroutine.m_Done);
			return 2;
		}

		static IEnumerator ResumeAfter(object o, LuaState state, int threadRef)
		{
			yield return o;
			state.lua.RawGetInteger(LuaRegistry.Index, threadRef);
			Lua thread = state.lua.ToThread(-1);
			state.lua.Pop(1);
			state.lua.Unref(LuaRegistry.Index, threadRef);
			// Done at once, inside Yield: the thread is still running and goes on by itself.
			if (thread.Status != LuaStatus.Yield)
				yield break;
			int results;
			LuaStatus status = thread.Resume(null, 0, out results);
			if (status == LuaStatus.OK || status == LuaStatus.Yield)
			{
				thread.Pop(results);
				yield break;
			}
			state.lua.Traceback(thread, thread.ToString(-1, false), 0);
			Debug.LogError(state.lua.ToString(-1, false));
			state.lua.Pop(1);
			thread.Pop(1);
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
