/*
 * Exposes CollisionDispatcher to SLua scripts under its full dotted name, registering no members
 * of its own.
 */
using Sylania;
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using Object = UnityEngine.Object;
[Preserve]
public class Lua_Sylania_Game_Bridge_CollisionDispatcher : LuaObject {
	public Lua_Sylania_Game_Bridge_CollisionDispatcher() {}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Game.Bridge.CollisionDispatcher");
		// Naming UnityBridge as parent links this metatable to that type's Lua bindings.
		createTypeMetatable(l,null, typeof(Sylania.Game.Bridge.CollisionDispatcher),typeof(UnityBridge)) ;
	}
}
