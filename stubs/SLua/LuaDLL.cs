// Stand-in for SLua's LuaDLL: the native Lua calls that the wrappers make, handed to KeraLua.
using System;
using KeraLua;

namespace SLua
{
	public static partial class LuaDLL
	{
		public static void lua_settop(IntPtr l, int top)
		{
			Lua.FromIntPtr(l).SetTop(top);
		}

		public static int lua_gettop(IntPtr l)
		{
			return Lua.FromIntPtr(l).GetTop();
		}

		public static void lua_pushstring(IntPtr l, string s)
		{
			Lua.FromIntPtr(l).PushString(s);
		}

		public static void lua_pop(IntPtr l, int n)
		{
			Lua.FromIntPtr(l).Pop(n);
		}
	}
}
