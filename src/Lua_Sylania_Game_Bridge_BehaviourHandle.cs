/*
 * Exposes BehaviourHandle to SLua scripts under its full dotted name, registering no members of
 * its own.
 */
using Sylania;
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using Object = UnityEngine.Object;
[Preserve]
public class Lua_Sylania_Game_Bridge_BehaviourHandle : LuaObject {
	public Lua_Sylania_Game_Bridge_BehaviourHandle() {}

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Game.Bridge.BehaviourHandle");
		// Naming MonoBehaviour as parent links this metatable to that type's Lua bindings.
		createTypeMetatable(l,null, typeof(Sylania.Game.Bridge.BehaviourHandle),typeof(UnityEngine.MonoBehaviour)) ;
	}
}
