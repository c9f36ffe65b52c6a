// Stand-in for SLua's LuaObject: type registration and the push/check conversions the Lua_* wrappers use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;
using UnityEngine;

namespace SLua
{
	public partial class LuaObject
	{
		const int MethodEntry = 1, StaticEntry = 2, PropertyEntry = 3, StaticPropertyEntry = 4;

		/// <summary>Lua name of each registered C# type, and back.</summary>
		static readonly Dictionary<Type, string> typeNames = new Dictionary<Type, string>();
		static readonly Dictionary<string, Type> namedTypes = new Dictionary<string, Type>();
		/// <summary>Metatable name of each type pushed so far (its nearest registered base type).</summary>
		static readonly Dictionary<Type, string> metatableNames = new Dictionary<Type, string>();
		static readonly Dictionary<Type, MethodInfo> adapters = new Dictionary<Type, MethodInfo>();
		static readonly Dictionary<Type, FieldInfo[]> tableFields = new Dictionary<Type, FieldInfo[]>();
		/// <summary>Value types that cross as Lua tables of their fields.</summary>
		static readonly HashSet<Type> tableTypes = new HashSet<Type> { typeof(Vector2), typeof(Vector3), typeof(Vector4), typeof(Quaternion), typeof(Color), typeof(Color32) };
		static string currentTypeName;

		// ---- registration ----

		/// <summary>Opens the table that collects a type's members; its class table sits at the global path name.</summary>
		public static void getTypeTable(IntPtr l, string name)
		{
			Lua lua = Lua.FromIntPtr(l);
			currentTypeName = name;
			lua.NewTable();
			lua.PushString("static");
			pushGlobalTable(l, name);
			lua.RawSet(-3);
		}

		public static void getEnumTable(IntPtr l, string name)
		{
			pushGlobalTable(l, name);
		}

		/// <summary>A method (named after the C# method; a trailing _s marks a static on the class table).</summary>
		public static void addMember(IntPtr l, LuaCSFunction func)
		{
			string name = func.Method.Name;
			bool isStatic = name.EndsWith("_s");
			addEntry(l, isStatic ? StaticEntry : MethodEntry, isStatic ? name.Substring(0, name.Length - 2) : name, func, null);
		}

		/// <summary>A property; get or set may be null.</summary>
		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
		{
			addEntry(l, instance ? PropertyEntry : StaticPropertyEntry, name, get, set);
		}

		/// <summary>An enum value on the table that getEnumTable opened.</summary>
		public static void addMember(IntPtr l, int value, string name)
		{
			Lua lua = Lua.FromIntPtr(l);
			lua.PushString(name);
			lua.PushInteger(value);
			lua.RawSet(-3);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
		{
			createTypeMetatable(l, con, self, null);
		}

		/// <summary>Closes the table getTypeTable opened: builds the class table and the metatable of self's objects.</summary>
		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			Lua lua = Lua.FromIntPtr(l);
			LuaState state = LuaState.get(l);
			string name = currentTypeName;
			typeNames[self] = name;
			namedTypes[name] = self;
			metatableNames.Clear();
			lua.RawGetInteger(LuaRegistry.Index, state.registerRef);
			lua.Insert(-2);
			lua.PushString(name);
			if (con == null)
				lua.PushNil();
			else
				LuaState.pushFunction(l, con);
			string parentName = null;
			if (parent != null && !typeNames.TryGetValue(parent, out parentName))
			{
				parentName = parent.FullName.Replace('+', '.');
				// A parent with no wrapper is reached by reflection under this name; findType then needs no search of the assemblies.
				namedTypes[parentName] = parent;
			}
			if (parentName == null)
				lua.PushNil();
			else
				lua.PushString(parentName);
			if (lua.PCall(4, 0, 0) != LuaStatus.OK)
				throw new Exception(lua.ToString(-1, false));
		}

		static void addEntry(IntPtr l, int kind, string name, LuaCSFunction first, LuaCSFunction second)
		{
			Lua lua = Lua.FromIntPtr(l);
			lua.CreateTable(4, 0);
			lua.PushInteger(kind);
			lua.RawSetInteger(-2, 1);
			lua.PushString(name);
			lua.RawSetInteger(-2, 2);
			if (first != null)
			{
				LuaState.pushFunction(l, first);
				lua.RawSetInteger(-2, 3);
			}
			if (second != null)
			{
				LuaState.pushFunction(l, second);
				lua.RawSetInteger(-2, 4);
			}
			lua.RawSetInteger(-2, lua.RawLen(-2) + 1);
		}

		/// <summary>Pushes the table at a dotted global path, making the missing tables on the way.</summary>
		static void pushGlobalTable(IntPtr l, string path)
		{
			Lua lua = Lua.FromIntPtr(l);
			lua.PushGlobalTable();
			foreach (string part in path.Split('.'))
			{
				lua.PushString(part);
				lua.RawGet(-2);
				if (lua.Type(-1) != LuaType.Table)
				{
					lua.Pop(1);
					lua.NewTable();
					lua.PushString(part);
					lua.PushCopy(-2);
					lua.RawSet(-4);
				}
				lua.Remove(-2);
			}
		}

		// ---- the wrapper protocol ----

		public static int error(IntPtr l, Exception e)
		{
			return error(l, e.Message);
		}

		public static int error(IntPtr l, string message)
		{
			pushValue(l, false);
			pushValue(l, message);
			return 2;
		}

		/// <summary>Pushes the error handler (it logs the error with its traceback) and returns its slot.</summary>
		public static int pushTry(IntPtr l)
		{
			Lua lua = Lua.FromIntPtr(l);
			lua.RawGetInteger(LuaRegistry.Index, LuaState.get(l).errorHandlerRef);
			return lua.GetTop();
		}

		// ---- push ----

		public static void pushValue(IntPtr l, bool b)
		{
			Lua.FromIntPtr(l).PushBoolean(b);
		}

		public static void pushValue(IntPtr l, int i)
		{
			Lua.FromIntPtr(l).PushInteger(i);
		}

		public static void pushValue(IntPtr l, long i)
		{
			Lua.FromIntPtr(l).PushInteger(i);
		}

		public static void pushValue(IntPtr l, float f)
		{
			Lua.FromIntPtr(l).PushNumber(f);
		}

		public static void pushValue(IntPtr l, double d)
		{
			Lua.FromIntPtr(l).PushNumber(d);
		}

		public static void pushValue(IntPtr l, string s)
		{
			Lua lua = Lua.FromIntPtr(l);
			if (s == null)
				lua.PushNil();
			else
				lua.PushString(s);
		}

		public static void pushValue(IntPtr l, char c)
		{
			Lua.FromIntPtr(l).PushInteger(c);
		}

		public static void pushValue(IntPtr l, Vector2 v)
		{
			pushTable(l, v);
		}

		public static void pushValue(IntPtr l, Vector3 v)
		{
			pushTable(l, v);
		}

		public static void pushValue(IntPtr l, Quaternion q)
		{
			pushTable(l, q);
		}

		public static void pushValue(IntPtr l, Color c)
		{
			pushTable(l, c);
		}

		/// <summary>An engine object; a destroyed one arrives as nil.</summary>
		public static void pushValue(IntPtr l, UnityEngine.Object o)
		{
			if (o == null)
				Lua.FromIntPtr(l).PushNil();
			else
				pushObject(l, o);
		}

		public static void pushValue(IntPtr l, Array a)
		{
			if (a == null)
				Lua.FromIntPtr(l).PushNil();
			else
				pushObject(l, a);
		}

		/// <summary>Any value: numbers, strings, booleans, enums (as integers) and the math structs as Lua values, the rest as userdata.</summary>
		public static void pushValue(IntPtr l, object o)
		{
			Lua lua = Lua.FromIntPtr(l);
			if (o == null)
				lua.PushNil();
			else if (o is bool)
				lua.PushBoolean((bool)o);
			else if (o is string)
				lua.PushString((string)o);
			else if (o is char)
				lua.PushInteger((char)o);
			else if (o is Enum)
				lua.PushInteger(Convert.ToInt64(o));
			else if (o is int || o is long || o is short || o is byte || o is sbyte || o is ushort || o is uint)
				lua.PushInteger(Convert.ToInt64(o));
			else if (o is float || o is double || o is ulong || o is decimal)
				lua.PushNumber(Convert.ToDouble(o));
			else if (tableTypes.Contains(o.GetType()))
				pushTable(l, o);
			else if (o is LuaVar)
				((LuaVar)o).push(l);
			else if (o is UnityEngine.Object)
				pushValue(l, (UnityEngine.Object)o);
			else
				pushObject(l, o);
		}

		public static void pushEnum(IntPtr l, int e)
		{
			Lua.FromIntPtr(l).PushInteger(e);
		}

		/// <summary>Replaces the value type held by the userdata in slot 1 with a changed copy.</summary>
		public static void setBack(IntPtr l, object o)
		{
			LuaState.get(l).cache.replace(userdataIndex(l, 1), o);
		}

		/// <summary>The object's one userdata in this VM, made with its type's metatable (nearest registered base) the first time.</summary>
		static void pushObject(IntPtr l, object o)
		{
			Lua lua = Lua.FromIntPtr(l);
			LuaState state = LuaState.get(l);
			lua.RawGetInteger(LuaRegistry.Index, state.objectsRef);
			int id;
			if (state.cache.tryGetId(o, out id))
			{
				if (lua.RawGetInteger(-1, id) == LuaType.UserData)
				{
					lua.Remove(-2);
					return;
				}
				lua.Pop(1);
			}
			id = state.cache.add(o);
			Marshal.WriteInt32(lua.NewUserData(sizeof(int)), id);
			lua.RawGetInteger(LuaRegistry.Index, state.metatablesRef);
			lua.PushString(metatableName(o.GetType()));
			if (lua.RawGet(-2) == LuaType.Nil)
			{
				lua.Pop(1);
				lua.RawGetInteger(LuaRegistry.Index, state.defaultMetatableRef);
			}
			lua.Remove(-2);
			lua.SetMetaTable(-2);
			lua.PushCopy(-1);
			lua.RawSetInteger(-3, id);
			lua.Remove(-2);
		}

		static string metatableName(Type type)
		{
			string name;
			if (metatableNames.TryGetValue(type, out name))
				return name;
			name = type.IsArray ? "System.Array" : "";
			for (Type t = type; t != null && name == ""; t = t.BaseType)
			{
				string registered;
				if (typeNames.TryGetValue(t, out registered))
					name = registered;
			}
			metatableNames[type] = name;
			return name;
		}

		static void pushTable(IntPtr l, object o)
		{
			Lua lua = Lua.FromIntPtr(l);
			FieldInfo[] fields = fieldsOf(o.GetType());
			lua.CreateTable(0, fields.Length);
			foreach (FieldInfo field in fields)
			{
				lua.PushString(field.Name);
				pushValue(l, field.GetValue(o));
				lua.RawSet(-3);
			}
		}

		static FieldInfo[] fieldsOf(Type type)
		{
			FieldInfo[] fields;
			if (!tableFields.TryGetValue(type, out fields))
				tableFields[type] = fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
			return fields;
		}

		// ---- check ----

		/// <summary>The id in the userdata at p, or -1 when p holds none of ours.</summary>
		internal static int userdataIndex(IntPtr l, int p)
		{
			Lua lua = Lua.FromIntPtr(l);
			if (lua.Type(p) != LuaType.UserData || !lua.GetMetaTable(p))
				return -1;
			lua.PushString("__slua");
			bool ours = lua.RawGet(-2) == LuaType.Boolean;
			lua.Pop(2);
			return ours ? Marshal.ReadInt32(lua.ToUserData(p)) : -1;
		}

		/// <summary>The object a method is called on (slot 1); a Lua string serves as a System.String.</summary>
		public static object checkSelf(IntPtr l)
		{
			if (Lua.FromIntPtr(l).Type(1) == LuaType.String)
				return checkVar(l, 1, typeof(string));
			int id = userdataIndex(l, 1);
			object o = id < 0 ? null : LuaState.get(l).cache.get(id);
			if (o == null)
				throw new Exception("arg 1 expects self, got " + typeName(l, 1));
			return o;
		}

		public static bool checkType(IntPtr l, int p, out int v)
		{
			v = (int)checkVar(l, p, typeof(int));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out uint v)
		{
			v = (uint)checkVar(l, p, typeof(uint));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out byte v)
		{
			v = (byte)checkVar(l, p, typeof(byte));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out float v)
		{
			v = (float)checkVar(l, p, typeof(float));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out double v)
		{
			v = (double)checkVar(l, p, typeof(double));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out bool v)
		{
			v = (bool)checkVar(l, p, typeof(bool));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out char v)
		{
			v = (char)checkVar(l, p, typeof(char));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out string v)
		{
			v = (string)checkVar(l, p, typeof(string));
			return true;
		}

		/// <summary>A type: a class table, a type name, or a Type object.</summary>
		public static bool checkType(IntPtr l, int p, out Type v)
		{
			v = (Type)checkVar(l, p, typeof(Type));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out object v)
		{
			v = checkVar(l, p, typeof(object));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out Vector2 v)
		{
			v = (Vector2)checkVar(l, p, typeof(Vector2));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out Vector3 v)
		{
			v = (Vector3)checkVar(l, p, typeof(Vector3));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out Quaternion v)
		{
			v = (Quaternion)checkVar(l, p, typeof(Quaternion));
			return true;
		}

		public static bool checkType(IntPtr l, int p, out Color v)
		{
			v = (Color)checkVar(l, p, typeof(Color));
			return true;
		}

		public static bool checkType<T>(IntPtr l, int p, out T v) where T : class
		{
			v = (T)checkVar(l, p, typeof(T));
			return true;
		}

		public static bool checkValueType<T>(IntPtr l, int p, out T v) where T : struct
		{
			v = (T)checkVar(l, p, typeof(T));
			return true;
		}

		public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct
		{
			v = (T)checkVar(l, p, typeof(T));
			return true;
		}

		public static bool checkArray<T>(IntPtr l, int p, out T[] v)
		{
			v = (T[])checkVar(l, p, typeof(T[]));
			return true;
		}

		/// <summary>The arguments from p to the top, as one array.</summary>
		public static bool checkParams<T>(IntPtr l, int p, out T[] v)
		{
			int top = Lua.FromIntPtr(l).GetTop();
			v = new T[Math.Max(0, top - p + 1)];
			for (int i = 0; i < v.Length; i++)
				v[i] = (T)checkVar(l, p + i, typeof(T));
			return true;
		}

		/// <summary>
		/// A delegate from the Lua function at p, built on the matching adapter of LuaDelegation. Returns how to apply it:
		/// 0 assign (a function or nil), 1 add ({"+=", f}), 2 remove ({"-=", f}).
		/// </summary>
		public static int checkDelegate<T>(IntPtr l, int p, out T v) where T : Delegate
		{
			Lua lua = Lua.FromIntPtr(l);
			if (lua.Type(p) != LuaType.Table)
			{
				v = (T)checkVar(l, p, typeof(T));
				return 0;
			}
			lua.RawGetInteger(p, 1);
			string op = lua.ToString(-1, false);
			lua.Pop(1);
			lua.RawGetInteger(p, 2);
			try
			{
				v = (T)checkVar(l, lua.GetTop(), typeof(T));
			}
			finally
			{
				lua.Pop(1);
			}
			if (op == "+=")
				return 1;
			if (op == "-=")
				return 2;
			throw new Exception("arg " + p + " expects a function or {\"+=\"|\"-=\", function}");
		}

		/// <summary>
		/// How numbers match in the call under way: a Lua integer matches integral types and enums, a Lua float
		/// matches float and double. A number refused only for that (numberRefused) lets LuaState run the call
		/// again with any number matching any numeric type (lenientNumbers) when no overload matched (matched).
		/// </summary>
		internal static bool lenientNumbers, numberRefused, matched;

		/// <summary>Whether the arguments from `from` to `total` are exactly of the given types, in order.</summary>
		public static bool matchType(IntPtr l, int total, int from, params Type[] t)
		{
			if (total - from + 1 != t.Length)
				return false;
			for (int i = 0; i < t.Length; i++)
			{
				if (!matchType(l, from + i, t[i]))
					return false;
			}
			matched = true;
			return true;
		}

		static bool matchType(IntPtr l, int p, Type t)
		{
			Lua lua = Lua.FromIntPtr(l);
			switch (lua.Type(p))
			{
				case LuaType.None:
				case LuaType.Nil:
					return !t.IsValueType;
				case LuaType.Number:
					if (isNumber(t) || t.IsEnum || t == typeof(char))
					{
						bool integral = !isFloat(t);
						if (lua.IsInteger(p) == integral || lenientNumbers)
							return true;
						numberRefused = true;
						return false;
					}
					return t == typeof(object);
				case LuaType.String:
					return t == typeof(string) || t == typeof(object);
				case LuaType.Boolean:
					return t == typeof(bool) || t == typeof(object);
				case LuaType.Function:
					return typeof(Delegate).IsAssignableFrom(t) || t == typeof(LuaFunction) || t == typeof(object);
				case LuaType.Table:
					if (t.IsValueType && !t.IsPrimitive && !t.IsEnum)
						return tableMatchesStruct(l, p, t);
					return t == typeof(Type) ? tableTypeName(l, p) != null : t.IsArray || t == typeof(LuaTable) || t == typeof(object);
				case LuaType.UserData:
					int id = userdataIndex(l, p);
					return t.IsInstanceOfType(id < 0 ? null : LuaState.get(l).cache.get(id));
			}
			return t == typeof(object);
		}

		static bool isNumber(Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
				case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double:
				case TypeCode.Decimal:
					return !t.IsEnum;
			}
			return false;
		}

		static bool isFloat(Type t)
		{
			return t == typeof(float) || t == typeof(double) || t == typeof(decimal);
		}

		/// <summary>Whether the table at p has exactly t's public fields as keys, each holding a value of the field's type.</summary>
		static bool tableMatchesStruct(IntPtr l, int p, Type t)
		{
			Lua lua = Lua.FromIntPtr(l);
			p = lua.AbsIndex(p);
			FieldInfo[] fields = fieldsOf(t);
			int keys = 0;
			bool matches = true;
			lua.PushNil();
			while (lua.Next(p))
			{
				FieldInfo field = lua.Type(-2) == LuaType.String ? Array.Find(fields, f => f.Name == lua.ToString(-2, false)) : null;
				matches = matches && field != null && matchType(l, lua.GetTop(), field.FieldType);
				keys++;
				lua.Pop(1);
			}
			return matches && keys == fields.Length;
		}

		/// <summary>The value at p as a t; throws when it is not one.</summary>
		internal static object checkVar(IntPtr l, int p, Type t)
		{
			Lua lua = Lua.FromIntPtr(l);
			LuaType luaType = lua.Type(p);
			switch (luaType)
			{
				case LuaType.None:
				case LuaType.Nil:
					if (!t.IsValueType)
						return null;
					break;
				case LuaType.Number:
					if (t == typeof(object))
						return lua.IsInteger(p) ? (object)lua.ToInteger(p) : lua.ToNumber(p);
					if (isNumber(t))
						return lua.IsInteger(p) ? Convert.ChangeType(lua.ToInteger(p), t) : Convert.ChangeType(lua.ToNumber(p), t);
					if (t.IsEnum)
						return Enum.ToObject(t, lua.ToInteger(p));
					if (t == typeof(char))
						return (char)lua.ToInteger(p);
					if (t == typeof(string))
						return lua.ToString(p, false);
					break;
				case LuaType.String:
					if (t == typeof(string) || t == typeof(object))
						return lua.ToString(p, false);
					if (t == typeof(byte[]))
						return lua.ToBuffer(p, false);
					if (t == typeof(char) && lua.ToString(p, false).Length == 1)
						return lua.ToString(p, false)[0];
					if (t == typeof(Type))
						return findType(lua.ToString(p, false));
					break;
				case LuaType.Boolean:
					if (t == typeof(bool) || t == typeof(object))
						return lua.ToBoolean(p);
					break;
				case LuaType.Function:
					if (t == typeof(LuaFunction) || t == typeof(object))
						return luaFunction(l, p);
					if (typeof(Delegate).IsAssignableFrom(t))
						return Delegate.CreateDelegate(t, luaFunction(l, p), adapter(t));
					break;
				case LuaType.Table:
					if (t == typeof(Type))
					{
						string name = tableTypeName(l, p);
						if (name != null)
							return findType(name);
						break;
					}
					if (t == typeof(LuaTable) || t == typeof(object))
					{
						lua.PushCopy(p);
						return new LuaTable(LuaState.get(l), lua.Ref(LuaRegistry.Index));
					}
					if (t.IsArray)
						return tableToArray(l, p, t.GetElementType());
					if (t.IsValueType && !t.IsPrimitive && !t.IsEnum)
						return tableToStruct(l, p, t);
					break;
				case LuaType.UserData:
					int id = userdataIndex(l, p);
					object o = id < 0 ? null : LuaState.get(l).cache.get(id);
					if (t.IsInstanceOfType(o))
						return o;
					if (o != null)
						throw new Exception("arg " + p + " expects " + t.Name + ", got " + o.GetType().Name);
					break;
			}
			throw new Exception("arg " + p + " expects " + t.Name + ", got " + typeName(l, p));
		}

		static string typeName(IntPtr l, int p)
		{
			Lua lua = Lua.FromIntPtr(l);
			return lua.TypeName(lua.Type(p));
		}

		/// <summary>The name a class table carries, or null.</summary>
		static string tableTypeName(IntPtr l, int p)
		{
			Lua lua = Lua.FromIntPtr(l);
			lua.PushString("__fullname");
			lua.RawGet(p < 0 ? p - 1 : p);
			string name = lua.Type(-1) == LuaType.String ? lua.ToString(-1, false) : null;
			lua.Pop(1);
			return name;
		}

		internal static Type findType(string name)
		{
			Type type;
			if (namedTypes.TryGetValue(name, out type))
				return type;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(name);
				if (type != null)
					return type;
			}
			throw new Exception("no type " + name);
		}

		static Array tableToArray(IntPtr l, int p, Type elementType)
		{
			Lua lua = Lua.FromIntPtr(l);
			p = lua.AbsIndex(p);
			Array array = Array.CreateInstance(elementType, (int)lua.RawLen(p));
			for (int i = 0; i < array.Length; i++)
			{
				lua.RawGetInteger(p, i + 1);
				try
				{
					array.SetValue(checkVar(l, lua.GetTop(), elementType), i);
				}
				finally
				{
					lua.Pop(1);
				}
			}
			return array;
		}

		/// <summary>A struct from a table of its public fields (x, y, z, ...); missing fields stay 0.</summary>
		static object tableToStruct(IntPtr l, int p, Type t)
		{
			Lua lua = Lua.FromIntPtr(l);
			p = lua.AbsIndex(p);
			object o = Activator.CreateInstance(t);
			foreach (FieldInfo field in fieldsOf(t))
			{
				lua.PushString(field.Name);
				try
				{
					if (lua.RawGet(p) != LuaType.Nil)
						field.SetValue(o, checkVar(l, lua.GetTop(), field.FieldType));
				}
				finally
				{
					lua.Pop(1);
				}
			}
			return o;
		}

		/// <summary>One LuaFunction per Lua function, so that a delegate made twice from it compares equal (for -=).</summary>
		static LuaFunction luaFunction(IntPtr l, int p)
		{
			Lua lua = Lua.FromIntPtr(l);
			LuaState state = LuaState.get(l);
			IntPtr key = lua.ToPointer(p);
			LuaFunction function;
			if (!state.luaFunctions.TryGetValue(key, out function))
			{
				lua.PushCopy(p);
				function = new LuaFunction(state, lua.Ref(LuaRegistry.Index));
				state.luaFunctions.Add(key, function);
			}
			return function;
		}

		/// <summary>The adapter of SLua.LuaDelegation for delegate type t: Lua_ + t's name, taking the LuaFunction then t's parameters.</summary>
		static MethodInfo adapter(Type t)
		{
			MethodInfo method;
			if (adapters.TryGetValue(t, out method))
				return method;
			Type definition = t.IsGenericType ? t.GetGenericTypeDefinition() : t;
			string prefix = "Lua_" + definition.FullName.Replace('.', '_').Replace('+', '_').Replace('`', '_');
			MethodInfo invoke = t.GetMethod("Invoke");
			Type[] parameters = new[] { typeof(LuaFunction) }.Concat(invoke.GetParameters().Select(parameter => parameter.ParameterType)).ToArray();
			Type delegation = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("SLua.LuaDelegation")).FirstOrDefault(found => found != null);
			if (delegation != null)
			{
				method = delegation.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
					.FirstOrDefault(m => m.Name.StartsWith(prefix) && m.ReturnType == invoke.ReturnType
						&& m.GetParameters().Select(parameter => parameter.ParameterType).SequenceEqual(parameters));
			}
			if (method == null)
				throw new Exception("no LuaDelegation adapter for " + t);
			adapters[t] = method;
			return method;
		}
	}
}
