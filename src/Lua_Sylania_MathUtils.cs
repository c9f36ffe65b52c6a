/*
 * Binds two static math helpers for Lua. Because there is no receiver, these functions read their
 * arguments from stack slot 1, and each pushes true before its result.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_MathUtils : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Rotate2_s(IntPtr l) {
		try {
			System.Single a1;
			checkType(l,1,out a1);
			var ret=Sylania.MathUtils.Rotate2(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RotateY_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			var ret=Sylania.MathUtils.RotateY(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.MathUtils");
		// The _s suffix marks a static binding. reg passes null as the constructor, so the type
		// cannot be constructed from Lua.
		addMember(l,Rotate2_s);
		addMember(l,RotateY_s);
		createTypeMetatable(l,null, typeof(Sylania.MathUtils));
	}
}
