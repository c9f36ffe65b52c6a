/*
 * Exposes UsingResourceChecker to Lua through SLua, with a constructor that takes no arguments and
 * five static functions. Each function reads its arguments from Lua stack slots starting at 1,
 * calls the matching static method and pushes results back. Each one pushes true before any
 * result, and its return count includes that flag. Any exception goes to error instead. reg builds
 * the type table and metatable that scripts call through.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_UsingResourceChecker : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			UsingResourceChecker o;
			o=new UsingResourceChecker();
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
	static public int checkUsingResources_s(IntPtr l) {
		try {
			UnityEngine.MonoBehaviour a1;
			checkType(l,1,out a1);
			UsingResourceChecker.checkUsingResources(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int setResUsed_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			UsingResourceChecker.setResUsed(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DoCheck_s(IntPtr l) {
		try {
			UsingResourceChecker.DoCheck();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsCareRes_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=UsingResourceChecker.IsCareRes(a1);
			pushValue(l,true);
			// IsCareRes's result follows the success flag, so Lua receives two values.
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int MoveUnusedResources_s(IntPtr l) {
		try {
			UsingResourceChecker.MoveUnusedResources();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"UsingResourceChecker");
		addMember(l,checkUsingResources_s);
		addMember(l,setResUsed_s);
		addMember(l,DoCheck_s);
		addMember(l,IsCareRes_s);
		addMember(l,MoveUnusedResources_s);
		// Comes after every addMember call so the metatable is built on the finished table, with
		// constructor as the way Lua creates an instance.
		createTypeMetatable(l,constructor, typeof(UsingResourceChecker));
	}
}
