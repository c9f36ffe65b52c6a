/*
 * Exposes two Sylania.Game.GameLogger methods to Lua: one sets the log level, the other calls
 * SetRemote with a string and an integer. reg binds both and chains the metatable to
 * Sylania.Diagnostics.Logger.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Game_GameLogger : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetLevel(IntPtr l) {
		try {
			Sylania.Game.GameLogger self=(Sylania.Game.GameLogger)checkSelf(l);
			Sylania.Diagnostics.ELogLevel a1;
			// checkEnum converts the Lua value in slot 2 to ELogLevel.
			checkEnum(l,2,out a1);
			self.SetLevel(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetRemote(IntPtr l) {
		try {
			Sylania.Game.GameLogger self=(Sylania.Game.GameLogger)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			// The string comes from slot 2 and the Int32 from slot 3; both are read before
			// SetRemote is called.
			self.SetRemote(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Game.GameLogger");
		addMember(l,SetLevel);
		addMember(l,SetRemote);
		createTypeMetatable(l,null, typeof(Sylania.Game.GameLogger),typeof(Sylania.Diagnostics.Logger));
	}
}
