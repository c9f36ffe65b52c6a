/*
 * Lets Lua register a callback on a ViewTrigger. checkDelegate turns the Lua function at argument
 * 2 into a System.Action<Tank>, which goes to RegisterViewCallback. reg binds this single method
 * to the "ViewTrigger" type table.
 */
using System;
using UnityEngine;
using SLua;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_ViewTrigger : LuaObject {

	public Lua_ViewTrigger() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int RegisterViewCallback(IntPtr l) {
		try {
			ViewTrigger self=(ViewTrigger)checkSelf(l);
			System.Action<Tank> a1;
			checkDelegate(l,2,out a1);
			self.RegisterViewCallback(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(IntPtr l) {
		getTypeTable(l,"ViewTrigger");
		addMember(l,RegisterViewCallback);
		createTypeMetatable(l,null, typeof(ViewTrigger),typeof(UnityEngine.MonoBehaviour));
	}
}
