/*
 * Exposes a VFX component to Lua through SLua. Each static wrapper takes the component from the
 * Lua stack with checkSelf, acts on it, and pushes true as a success flag before any result; any
 * exception is passed to error instead. reg binds the wrappers to the "VFX" type table, with
 * MonoBehaviour as the base type.
 */
using System;
using UnityEngine;
using SLua;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_VFX : LuaObject {

	public Lua_VFX() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Reset(IntPtr l) {
		try {
			VFX self=(VFX)checkSelf(l);
			self.Reset();
			// The returned count covers only the flag, so calling Reset from Lua gives back no
			// value of its own.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_Trails(IntPtr l) {
		try {
			VFX self=(VFX)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Trails);
			// Getters return two results: the success flag, then the field's value.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_Trails(IntPtr l) {
		try {
			VFX self=(VFX)checkSelf(l);
			UnityEngine.TrailRenderer[] v;
			// Argument 2 holds the new array, because slot 1 is the component itself.
			checkArray(l,2,out v);
			self.m_Trails=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_TrailTime(IntPtr l) {
		try {
			VFX self=(VFX)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_TrailTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_TrailTime(IntPtr l) {
		try {
			VFX self=(VFX)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.m_TrailTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(IntPtr l) {
		getTypeTable(l,"VFX");
		addMember(l,Reset);
		addMember(l,"m_Trails",get_m_Trails,set_m_Trails,true);
		addMember(l,"m_TrailTime",get_m_TrailTime,set_m_TrailTime,true);
		createTypeMetatable(l,null, typeof(VFX),typeof(UnityEngine.MonoBehaviour));
	}
}
