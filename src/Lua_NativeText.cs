/*
 * Exposes NativeText to Lua through SLua. Each static function reads its arguments off the Lua
 * stack, calls the matching NativeText member, and returns how many values it pushed, with a
 * leading true marking success. Instance functions take the component from stack slot 1 via
 * checkSelf and their arguments from slot 2 on, while the _s functions are static and read from
 * slot 1. Any exception becomes a Lua error through error(l, e). reg must run to build the
 * NativeText type table before Lua can use these members.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_NativeText : LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetText(IntPtr l) {
		try {
			NativeText self = (NativeText)checkSelf(l);
			string text;
			checkType(l, 2, out text);
			self.SetText(text);
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetLangStr_s(IntPtr l) {
		try {
			string key;
			checkType(l, 1, out key);
			// No extra arguments are passed, so the params array is empty and any #VALUEn#
			// placeholders in the looked-up text stay as they are.
			string result = NativeText.GetLangStr(key);
			pushValue(l, true);
			pushValue(l, result);
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetLangStrMultiLine_s(IntPtr l) {
		try {
			string key;
			checkType(l, 1, out key);
			string result = NativeText.GetLangStrMultiLine(key);
			pushValue(l, true);
			pushValue(l, result);
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_nativeId(IntPtr l) {
		try {
			NativeText self = (NativeText)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.nativeId);
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_nativeId(IntPtr l) {
		try {
			NativeText self = (NativeText)checkSelf(l);
			string value;
			checkType(l, 2, out value);
			self.nativeId = value;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_needAssign(IntPtr l) {
		try {
			NativeText self = (NativeText)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.needAssign);
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_needAssign(IntPtr l) {
		try {
			NativeText self = (NativeText)checkSelf(l);
			bool value;
			checkType(l, 2, out value);
			self.needAssign = value;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l, "NativeText");
		addMember(l, SetText);
		addMember(l, GetLangStr_s);
		addMember(l, GetLangStrMultiLine_s);
		// The getter and setter pairs let Lua read and write nativeId and needAssign as fields,
		// and the metatable chains to MonoBehaviour so inherited members resolve.
		addMember(l, "nativeId", get_nativeId, set_nativeId, true);
		addMember(l, "needAssign", get_needAssign, set_needAssign, true);
		createTypeMetatable(l, null, typeof(NativeText), typeof(UnityEngine.MonoBehaviour));
	}
}
