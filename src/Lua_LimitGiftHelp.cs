/*
 * Exposes LimitGiftHelp.SetTargetPosition to Lua: the wrapper casts argument 1 to the component,
 * reads a Vector3 from argument 2 and pushes true; reg passes no constructor.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[UnityEngine.Scripting.Preserve]
public class Lua_LimitGiftHelp : LuaObject {
	public Lua_LimitGiftHelp() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetTargetPosition(IntPtr l) {
		try {
			LimitGiftHelp self=(LimitGiftHelp)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.SetTargetPosition(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"LimitGiftHelp");
		addMember(l,SetTargetPosition);
		createTypeMetatable(l,null, typeof(LimitGiftHelp),typeof(UnityEngine.MonoBehaviour));
	}
}
