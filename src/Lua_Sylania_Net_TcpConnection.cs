/*
 * Lets Lua scripts create and drive a TCP connection object. It offers a no-argument constructor;
 * calls for connecting, sending, updating, clearing and closing; and two handler slots that Lua
 * can subscribe to but not read. Each call pushes true on success and reports exceptions through
 * error. BeginConnect, Send and Update are plain pass-throughs, and these wrappers impose no order
 * among them.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Net_TcpConnection : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Slot 1 is not a constructor argument, so an argc of 1 is the only accepted form. Any
			// extra argument leads to the "New object failed." error.
			if(argc==1){
				Sylania.Net.TcpConnection o;
				o=new Sylania.Net.TcpConnection();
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int BeginConnect(IntPtr l) {
		try {
			Sylania.Net.TcpConnection self=(Sylania.Net.TcpConnection)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.BeginConnect(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Clear(IntPtr l) {
		try {
			Sylania.Net.TcpConnection self=(Sylania.Net.TcpConnection)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Close(IntPtr l) {
		try {
			Sylania.Net.TcpConnection self=(Sylania.Net.TcpConnection)checkSelf(l);
			self.Close();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Send(IntPtr l) {
		try {
			Sylania.Net.TcpConnection self=(Sylania.Net.TcpConnection)checkSelf(l);
			System.Byte[] a1;
			// checkArray converts the Lua value in slot 2 into a byte array before it is handed to
			// Send.
			checkArray(l,2,out a1);
			self.Send(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Update(IntPtr l) {
		try {
			Sylania.Net.TcpConnection self=(Sylania.Net.TcpConnection)checkSelf(l);
			self.Update();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Closed(IntPtr l) {
		try {
			Sylania.Net.TcpConnection self=(Sylania.Net.TcpConnection)checkSelf(l);
			System.Action v;
			// Only adding (1) and removing (2) a handler are handled. A plain assignment (0) falls
			// through, changes nothing and still reports success.
			int op=checkDelegate(l,2,out v);
			if(op==1) self.Closed+=v;
			else if(op==2) self.Closed-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Received(IntPtr l) {
		try {
			Sylania.Net.TcpConnection self=(Sylania.Net.TcpConnection)checkSelf(l);
			System.Action<System.Int32,System.Byte[]> v;
			int op=checkDelegate(l,2,out v);
			if(op==1) self.Received+=v;
			else if(op==2) self.Received-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Net.TcpConnection");
		addMember(l,BeginConnect);
		addMember(l,Clear);
		addMember(l,Close);
		addMember(l,Send);
		addMember(l,Update);
		// A null getter makes Closed and Received write-only from Lua: scripts can attach or
		// detach handlers but cannot read the current ones.
		addMember(l,"Closed",null,set_Closed,true);
		addMember(l,"Received",null,set_Received,true);
		// Passing constructor here, rather than null, is what makes TcpConnection creatable from
		// Lua.
		createTypeMetatable(l,constructor, typeof(Sylania.Net.TcpConnection));
	}
}
