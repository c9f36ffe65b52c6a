/*
 * Exposes eight static PwSDKHelper calls to Lua through SLua. reg builds the "PwSDKHelper" table
 * and adds each wrapper to it. Every wrapper reads string arguments from Lua stack slots starting
 * at 1, forwards them in order, and pushes true as its only result. Exceptions from reading or
 * calling are caught and handed to error, so they never cross into native code. No state is kept
 * between calls, but reg must run before Lua refers to the table.
 */
using System;
using SLua;

/// <summary>
/// Preserve stops Unity's managed code stripping from removing the class and its members.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_PwSDKHelper : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets a static method be handed to native Lua as a LuaCSFunction on AOT
	/// platforms. Returning 1 tells Lua that one value, the true flag, was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TrackEventRoleCreate_s(IntPtr l) {
		try {
			System.String a1;
			// These are static functions, so arguments start at slot 1. For example, a call with
			// ("a","b","c","d") puts "a" into a1 and "d" into a4.
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			PwSDKHelper.TrackEventRoleCreate(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// The return value of error becomes the result count, so Lua sees a failure instead of
			// true.
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TrackEventRoleLogin_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			PwSDKHelper.TrackEventRoleLogin(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TrackEventRoleUpdate_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			PwSDKHelper.TrackEventRoleUpdate(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TrackEventRoleLogout_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			PwSDKHelper.TrackEventRoleLogout(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int TrackEventAD_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// Only slots 1 and 2 are read, so any further Lua arguments are ignored.
			PwSDKHelper.TrackEventAD(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int loginErrorEvent_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			System.String a6;
			checkType(l,6,out a6);
			System.String a7;
			checkType(l,7,out a7);
			// Slots 1 to 7 map to parameters in order. Changing one index would silently move a
			// string to another parameter.
			PwSDKHelper.loginErrorEvent(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int reconnectionEvent_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			System.String a4;
			checkType(l,4,out a4);
			System.String a5;
			checkType(l,5,out a5);
			PwSDKHelper.reconnectionEvent(a1,a2,a3,a4,a5);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int sendLogWM_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			PwSDKHelper.sendLogWM(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Every addMember call must sit between getTypeTable and createTypeMetatable to land in
		// this table.
		getTypeTable(l,"PwSDKHelper");
		addMember(l,TrackEventRoleCreate_s);
		addMember(l,TrackEventRoleLogin_s);
		addMember(l,TrackEventRoleUpdate_s);
		addMember(l,TrackEventRoleLogout_s);
		addMember(l,TrackEventAD_s);
		addMember(l,loginErrorEvent_s);
		addMember(l,reconnectionEvent_s);
		addMember(l,sendLogWM_s);
		// A null constructor means Lua cannot create instances; only the static functions are
		// reachable.
		createTypeMetatable(l,null, typeof(PwSDKHelper));
	}
}
