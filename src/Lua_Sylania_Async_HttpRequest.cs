/*
 * Lets Lua drive Sylania.Async.HttpRequest step by step. A script builds it from one string, then
 * calls MoveNext and Reset and reads text, bytes, error and Current. All four properties are
 * registered without setters, so Lua can only read them. MoveNext's result arrives as the second
 * return value, after the success flag.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Async_HttpRequest : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// The single string argument sits in slot 2, so argc must be 2.
			if(argc==2){
				System.String a1;
				checkType(l,2,out a1);
				Sylania.Async.HttpRequest o;
				o=new Sylania.Async.HttpRequest(a1);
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
	/// The first return value is always true when no exception occurs. A Lua loop has to test the
	/// second value, which is MoveNext's own result, to know when to stop.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int MoveNext(IntPtr l) {
		try {
			Sylania.Async.HttpRequest self=(Sylania.Async.HttpRequest)checkSelf(l);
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
			Sylania.Async.HttpRequest self=(Sylania.Async.HttpRequest)checkSelf(l);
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
	static public int get_text(IntPtr l) {
		try {
			Sylania.Async.HttpRequest self=(Sylania.Async.HttpRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_bytes(IntPtr l) {
		try {
			Sylania.Async.HttpRequest self=(Sylania.Async.HttpRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bytes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_error(IntPtr l) {
		try {
			Sylania.Async.HttpRequest self=(Sylania.Async.HttpRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.error);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_Current(IntPtr l) {
		try {
			Sylania.Async.HttpRequest self=(Sylania.Async.HttpRequest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Current);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Only the members added here are reachable from Lua, and the constructor is attached last.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Async.HttpRequest");
		addMember(l,MoveNext);
		addMember(l,Reset);
		addMember(l,"text",get_text,null,true);
		addMember(l,"bytes",get_bytes,null,true);
		addMember(l,"error",get_error,null,true);
		addMember(l,"Current",get_Current,null,true);
		createTypeMetatable(l,constructor, typeof(Sylania.Async.HttpRequest));
	}
}
