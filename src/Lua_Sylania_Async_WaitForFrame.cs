/*
 * Exposes Sylania.Async.WaitForFrame to Lua with a constructor that takes no arguments, MoveNext,
 * Reset and a read-only Current. As in the other wrappers, results follow a leading true flag and
 * exceptions become Lua errors.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Async_WaitForFrame : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				Sylania.Async.WaitForFrame o;
				o=new Sylania.Async.WaitForFrame();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
			}
			return error(l,"New object failed.");
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The first value is only the success flag. MoveNext's boolean is the second value, and a
	/// caller polling this object must read that one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int MoveNext(IntPtr l) {
		try {
			Sylania.Async.WaitForFrame self=(Sylania.Async.WaitForFrame)checkSelf(l);
			var ret=self.MoveNext();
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
	static public int Reset(IntPtr l) {
		try {
			Sylania.Async.WaitForFrame self=(Sylania.Async.WaitForFrame)checkSelf(l);
			self.Reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Current(IntPtr l) {
		try {
			Sylania.Async.WaitForFrame self=(Sylania.Async.WaitForFrame)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Current);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Async.WaitForFrame");
		addMember(l,MoveNext);
		addMember(l,Reset);
		addMember(l,"Current",get_Current,null,true);
		createTypeMetatable(l,constructor, typeof(Sylania.Async.WaitForFrame));
	}
}
