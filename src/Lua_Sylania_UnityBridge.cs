/*
 * Registers UnityBridge for Lua with no members of its own, and names MonoBehaviour as its parent
 * type so it is linked to that binding.
 */
using Sylania;
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using Object = UnityEngine.Object;
[Preserve]
public class Lua_Sylania_UnityBridge : LuaObject {
	public Lua_Sylania_UnityBridge() {}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.UnityBridge");
		createTypeMetatable(l,null, typeof(Sylania.UnityBridge),typeof(UnityEngine.MonoBehaviour)) ;
	}
}
