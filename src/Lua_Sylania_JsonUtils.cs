/*
 * Lets Lua scripts call four static JSON helpers that convert between objects and byte arrays or
 * strings. No object is involved, so each wrapper reads its arguments from slot 1 onward. On
 * success it pushes true and then the result, returning 2; any exception is routed to error.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_JsonUtils : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FromBytes_s(IntPtr l) {
		try {
			System.Byte[] a1;
			checkArray(l,1,out a1);
			System.Type a2;
			checkType(l,2,out a2);
			var ret=Sylania.JsonUtils.FromBytes(a1,a2);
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
	static public int FromString_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Type a2;
			checkType(l,2,out a2);
			var ret=Sylania.JsonUtils.FromString(a1,a2);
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
	static public int ToReadableString_s(IntPtr l) {
		try {
			System.Object a1;
			checkType(l,1,out a1);
			var ret=Sylania.JsonUtils.ToReadableString(a1);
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
	static public int ToBytes_s(IntPtr l) {
		try {
			System.Object a1;
			checkType(l,1,out a1);
			var ret=Sylania.JsonUtils.ToBytes(a1);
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
		getTypeTable(l,"Sylania.JsonUtils");
		addMember(l,FromBytes_s);
		addMember(l,FromString_s);
		addMember(l,ToReadableString_s);
		addMember(l,ToBytes_s);
		createTypeMetatable(l,null, typeof(Sylania.JsonUtils));
	}
}
