/*
 * Lets Lua create a CSVFileHelper and call its static GetAllIDs, whose result comes back after a
 * true flag.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_CSVFileHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			CSVFileHelper o;
			o=new CSVFileHelper();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetAllIDs_s(IntPtr l) {
		try {
			var ret=CSVFileHelper.GetAllIDs();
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
		getTypeTable(l,"CSVFileHelper");
		// The _s suffix marks a static member, called on the type table with no object at index 1.
		addMember(l,GetAllIDs_s);
		createTypeMetatable(l,constructor, typeof(CSVFileHelper));
	}
}
