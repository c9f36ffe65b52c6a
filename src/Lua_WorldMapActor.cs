/*
 * Binds WorldMapActor to Lua through SLua, exposing three methods and the type and id fields. Each
 * wrapper reads the object from slot 1 and its argument from slot 2. It answers with a leading
 * true flag, and any thrown exception goes to error. reg registers everything on the
 * "WorldMapActor" type table, with ActorBase as the base type.
 */
using System;
using UnityEngine;
using SLua;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_WorldMapActor : LuaObject {

	public Lua_WorldMapActor() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int setType(IntPtr l) {
		try {
			WorldMapActor self=(WorldMapActor)checkSelf(l);
			WorldMapActor.actorType a1;
			// The enum comes from Lua as a number, and checkEnum converts it to actorType.
			checkEnum(l,2,out a1);
			self.setType(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetColor(IntPtr l) {
		try {
			WorldMapActor self=(WorldMapActor)checkSelf(l);
			UnityEngine.Color a1;
			checkType(l,2,out a1);
			self.SetColor(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetRenderQueue(IntPtr l) {
		try {
			WorldMapActor self=(WorldMapActor)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The render queue is read from argument 2 as an Int32 before it is passed on.
			self.SetRenderQueue(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_type(IntPtr l) {
		try {
			WorldMapActor self=(WorldMapActor)checkSelf(l);
			pushValue(l,true);
			// Enums reach Lua as integers, so scripts see the numeric value of type, not its name.
			pushEnum(l,(int)self.type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_type(IntPtr l) {
		try {
			WorldMapActor self=(WorldMapActor)checkSelf(l);
			WorldMapActor.actorType v;
			// This reads the value the same way setType does, but assigns the field directly
			// instead of calling the method.
			checkEnum(l,2,out v);
			self.type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_id(IntPtr l) {
		try {
			WorldMapActor self=(WorldMapActor)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.id);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_id(IntPtr l) {
		try {
			WorldMapActor self=(WorldMapActor)checkSelf(l);
			System.String v;
			// id is read from argument 2 as a string.
			checkType(l,2,out v);
			self.id=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(IntPtr l) {
		getTypeTable(l,"WorldMapActor");
		addMember(l,setType);
		addMember(l,SetColor);
		addMember(l,SetRenderQueue);
		addMember(l,"type",get_type,set_type,true);
		addMember(l,"id",get_id,set_id,true);
		// This completes the type table opened by getTypeTable and names ActorBase as the base
		// type. The members added between the two calls are the ones registered.
		createTypeMetatable(l,null, typeof(WorldMapActor),typeof(ActorBase));
	}
}
