/*
 * Lets Lua drive OperationTrigger: set its tint, read and write the integer operation type, and
 * attach handlers for trigger enter and exit. Each wrapper takes the component from stack slot 1
 * and forwards the value from slot 2. It pushes true on success, or raises a Lua error from the
 * caught exception.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_OperationTrigger : LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetColor(IntPtr l) {
		try {
			OperationTrigger self = (OperationTrigger)checkSelf(l);
			UnityEngine.Color color;
			// The value in slot 2 must convert to UnityEngine.Color, or checkType throws and the
			// failure is reported as a Lua error.
			checkType(l, 2, out color);
			self.SetColor(color);
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_OperationType(IntPtr l) {
		try {
			OperationTrigger self = (OperationTrigger)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.m_OperationType);
			return 2;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_OperationType(IntPtr l) {
		try {
			OperationTrigger self = (OperationTrigger)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			self.m_OperationType = value;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onTriggerEnterCallback(IntPtr l) {
		try {
			OperationTrigger self = (OperationTrigger)checkSelf(l);
			Action<OperationTrigger> callback;
			// checkDelegate reports how to apply the Lua value: 0 replaces the handler, 1 adds to
			// it and 2 removes it. Any other code leaves the handler unchanged but still reports
			// success.
			int op = checkDelegate(l, 2, out callback);
			if(op == 0) self.onTriggerEnterCallback = callback;
			else if(op == 1) self.onTriggerEnterCallback += callback;
			else if(op == 2) self.onTriggerEnterCallback -= callback;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onTriggerExitCallback(IntPtr l) {
		try {
			OperationTrigger self = (OperationTrigger)checkSelf(l);
			Action<OperationTrigger> callback;
			// Uses the same replace, add or remove protocol as the enter callback, applied to the
			// exit handler.
			int op = checkDelegate(l, 2, out callback);
			if(op == 0) self.onTriggerExitCallback = callback;
			else if(op == 1) self.onTriggerExitCallback += callback;
			else if(op == 2) self.onTriggerExitCallback -= callback;
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l, "OperationTrigger");
		addMember(l, SetColor);
		addMember(l, "m_OperationType", get_m_OperationType, set_m_OperationType, true);
		// The getter is null, so Lua can assign, add or remove callbacks but cannot read the
		// current delegate back.
		addMember(l, "onTriggerEnterCallback", null, set_onTriggerEnterCallback, true);
		addMember(l, "onTriggerExitCallback", null, set_onTriggerExitCallback, true);
		createTypeMetatable(l, null, typeof(OperationTrigger), typeof(UnityEngine.MonoBehaviour));
	}
}
