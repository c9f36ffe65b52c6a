/*
 * Binds RTSHelper to Lua through SLua. reg registers ten static wrappers and a constructor under
 * the name "RTSHelper". Each wrapper pulls typed arguments from stack slots 1 and up and calls the
 * matching static method. It then pushes true, followed by the result when there is one. The
 * return count tells Lua how many values were pushed: 1 for calls with no result and 2 for calls
 * that return one. Exceptions are caught and routed through error.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_RTSHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			RTSHelper o;
			o=new RTSHelper();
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
	static public int IsPointerOverUI_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			// A Lua call with (100, 200) sets a1=100 and a2=200, then returns true and the
			// boolean-or-other result from IsPointerOverUI.
			var ret=RTSHelper.IsPointerOverUI(a1,a2);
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
	static public int LogAllLoadFiles_s(IntPtr l) {
		try {
			RTSHelper.LogAllLoadFiles();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetLayerMask_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=RTSHelper.GetLayerMask(a1,a2);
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
	static public int RandomSeed_s(IntPtr l) {
		try {
			System.UInt32 a1;
			// Both values are read as UInt32. RandomSeed returns nothing, so only the true flag is
			// pushed and the count is 1.
			checkType(l,1,out a1);
			System.UInt32 a2;
			checkType(l,2,out a2);
			RTSHelper.RandomSeed(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RandomUint_s(IntPtr l) {
		try {
			var ret=RTSHelper.RandomUint();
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
	static public int RandomUintInRange_s(IntPtr l) {
		try {
			System.UInt32 a1;
			checkType(l,1,out a1);
			System.UInt32 a2;
			checkType(l,2,out a2);
			// Bounds arrive in Lua argument order, so a call with (1, 10) passes a1=1 and a2=10.
			// How the bounds are treated is decided by RTSHelper.
			var ret=RTSHelper.RandomUintInRange(a1,a2);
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
	static public int RandomDouble_s(IntPtr l) {
		try {
			var ret=RTSHelper.RandomDouble();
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
	static public int RandomDoubleInRange_s(IntPtr l) {
		try {
			System.Double a1;
			checkType(l,1,out a1);
			System.Double a2;
			checkType(l,2,out a2);
			var ret=RTSHelper.RandomDoubleInRange(a1,a2);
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
	static public int GetAnimationCurve_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=RTSHelper.GetAnimationCurve(a1);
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
	static public int IsPointerObj_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// The string comes from slot 3, after the two Int32 slots, and the order must match
			// the parameter list.
			var ret=RTSHelper.IsPointerObj(a1,a2,a3);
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
		getTypeTable(l,"RTSHelper");
		addMember(l,IsPointerOverUI_s);
		addMember(l,LogAllLoadFiles_s);
		addMember(l,GetLayerMask_s);
		addMember(l,RandomSeed_s);
		addMember(l,RandomUint_s);
		addMember(l,RandomUintInRange_s);
		addMember(l,RandomDouble_s);
		addMember(l,RandomDoubleInRange_s);
		addMember(l,GetAnimationCurve_s);
		addMember(l,IsPointerObj_s);
		// Passing constructor here, instead of null, is what lets Lua create RTSHelper instances.
		createTypeMetatable(l,constructor, typeof(RTSHelper));
	}
}
