/*
 * Exposes the static SoundEngine.PostEvent call to Lua. reg builds a SoundEngine type table with
 * this single member and no constructor, and PostEvent_s reads the event name from stack slot 1.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_SoundEngine : LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PostEvent_s(IntPtr l) {
		try {
			string eventName;
			checkType(l, 1, out eventName);
			SoundEngine.PostEvent(eventName);
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l, "SoundEngine");
		addMember(l, PostEvent_s);
		createTypeMetatable(l, null, typeof(SoundEngine));
	}
}
