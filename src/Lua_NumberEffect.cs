/*
 * Binds NumberEffect to Lua via SLua so scripts can start count animations on a Text and set its
 * prefix, suffix and is_full_number fields. Each wrapper fetches the component with checkSelf from
 * slot 1, reads typed arguments from slot 2 on, forwards them to the component, and pushes true,
 * plus the field value for getters. Calls and setters return 1 and getters return 2, matching the
 * number of values pushed. Exceptions become Lua errors through error(l, e).
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_NumberEffect : LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int makeFromTo(IntPtr l) {
		try {
			NumberEffect self = (NumberEffect)checkSelf(l);
			double from;
			// Lua numbers arrive as double and are passed straight through; the animation
			// truncates them to int only when it builds the displayed string.
			checkType(l, 2, out from);
			double to;
			checkType(l, 3, out to);
			self.makeFromTo(from, to);
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int make(IntPtr l) {
		try {
			NumberEffect self = (NumberEffect)checkSelf(l);
			double number;
			checkType(l, 2, out number);
			string addString;
			// addString is the text NumberEffect appends after the number on later frames; an
			// empty string gives plain numbers.
			checkType(l, 3, out addString);
			self.make(number, addString);
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_prefix(IntPtr l) {
		try {
			NumberEffect self = (NumberEffect)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.prefix);
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_prefix(IntPtr l) {
		try {
			NumberEffect self = (NumberEffect)checkSelf(l);
			string value;
			checkType(l, 2, out value);
			self.prefix = value;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_suffix(IntPtr l) {
		try {
			NumberEffect self = (NumberEffect)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.suffix);
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_suffix(IntPtr l) {
		try {
			NumberEffect self = (NumberEffect)checkSelf(l);
			string value;
			checkType(l, 2, out value);
			self.suffix = value;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_is_full_number(IntPtr l) {
		try {
			NumberEffect self = (NumberEffect)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.is_full_number);
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_is_full_number(IntPtr l) {
		try {
			NumberEffect self = (NumberEffect)checkSelf(l);
			// is_full_number is a string, not a bool, and NumberEffect only compares it with "1",
			// so Lua must pass that exact string to turn the mode on.
			string value;
			checkType(l, 2, out value);
			self.is_full_number = value;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l, "NumberEffect");
		addMember(l, makeFromTo);
		addMember(l, make);
		addMember(l, "prefix", get_prefix, set_prefix, true);
		addMember(l, "suffix", get_suffix, set_suffix, true);
		addMember(l, "is_full_number", get_is_full_number, set_is_full_number, true);
		// Registering MonoBehaviour as the parent type lets Lua reach inherited component members
		// on the same object.
		createTypeMetatable(l, null, typeof(NumberEffect), typeof(UnityEngine.MonoBehaviour));
	}
}
