/*
 * Exposes the LevelPoint.stPointData struct to Lua through SLua, with a getter and setter for each
 * of its eleven fields plus a constructor, all registered by reg. Every function pushes true as a
 * success flag before any result, and hands a thrown exception to error(l,e). Because the data is
 * a value type, each setter works on a copy taken from Lua argument 1. It must write that copy
 * back with setBack, or the Lua-side value keeps its old fields.
 */
using System;
using SLua;
using UnityEngine.Scripting;

[UnityEngine.Scripting.Preserve]
public class Lua_LevelPoint_stPointData : LuaObject {
	public Lua_LevelPoint_stPointData() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l) {
		try {
			LevelPoint.stPointData o;
			o=new LevelPoint.stPointData();
			// The leading true is the success flag every function here pushes first, and the
			// returned count includes it.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// error(l,e) reports the exception to the Lua side and supplies the value this
			// function returns.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_Type(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			// checkValueType copies argument 1, the struct being read, into the local self.
			checkValueType(l,1,out self);
			pushValue(l,true);
			// The enum is cast to int for pushEnum, so the field reaches Lua as its integer value.
			pushEnum(l,(int)self.m_Type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_Type(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			// self is a copy of the Lua-side struct, not a reference to it, so changing self alone
			// does not change what Lua holds.
			checkValueType(l,1,out self);
			LevelPoint.LevelPointType v;
			// checkEnum reads an integer back into LevelPointType; no range check is made here,
			// so a value outside the enum is stored as is.
			checkEnum(l,2,out v);
			self.m_Type=v;
			// setBack stores the changed copy back into argument 1; without this step the
			// assignment above would only alter the local copy. Setters then return 1, the success
			// flag only, with no value.
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_Index(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_Index);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_Index(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			// checkType reads argument 2 as an Int32 before the copy is changed and written back.
			checkType(l,2,out v);
			self.m_Index=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_Enable(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_Enable);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_Enable(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Boolean v;
			// The Boolean setter keeps the same order as the integer ones: copy, assign, setBack,
			// then the flag.
			checkType(l,2,out v);
			self.m_Enable=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_Region(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_Region);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_Region(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_Region=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_EntryID(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_EntryID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_EntryID(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_EntryID=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_Monsters(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			// Pushes the struct's MonsterItem array as a single value rather than element by
			// element.
			pushValue(l,self.m_Monsters);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_Monsters(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			LevelPoint.MonsterItem[] v;
			// checkArray reads argument 2 into a MonsterItem array, which replaces the whole
			// field; Lua cannot change single items through this setter.
			checkArray(l,2,out v);
			self.m_Monsters=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_EvtID(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_EvtID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_EvtID(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_EvtID=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_NpcID(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_NpcID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_NpcID(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_NpcID=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_MineID(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_MineID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_MineID(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_MineID=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_GuardMonsterIndex(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_GuardMonsterIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_GuardMonsterIndex(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Int32 v;
			checkType(l,2,out v);
			self.m_GuardMonsterIndex=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_m_RebornFor(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_RebornFor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_m_RebornFor(IntPtr l) {
		try {
			LevelPoint.stPointData self;
			checkValueType(l,1,out self);
			System.Int32[] v;
			// As with m_Monsters, the whole Int32 array in m_RebornFor is replaced by the one read
			// from argument 2.
			checkArray(l,2,out v);
			self.m_RebornFor=v;
			setBack(l,self);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// One delegate per accessor, created once and held in static fields, so reg passes the same
	/// long-lived instances to addMember.
	/// </summary>
	static LuaCSFunction get_m_Type_s=new LuaCSFunction(get_m_Type);
	static LuaCSFunction set_m_Type_s=new LuaCSFunction(set_m_Type);
	static LuaCSFunction get_m_Index_s=new LuaCSFunction(get_m_Index);
	static LuaCSFunction set_m_Index_s=new LuaCSFunction(set_m_Index);
	static LuaCSFunction get_m_Enable_s=new LuaCSFunction(get_m_Enable);
	static LuaCSFunction set_m_Enable_s=new LuaCSFunction(set_m_Enable);
	static LuaCSFunction get_m_Region_s=new LuaCSFunction(get_m_Region);
	static LuaCSFunction set_m_Region_s=new LuaCSFunction(set_m_Region);
	static LuaCSFunction get_m_EntryID_s=new LuaCSFunction(get_m_EntryID);
	static LuaCSFunction set_m_EntryID_s=new LuaCSFunction(set_m_EntryID);
	static LuaCSFunction get_m_Monsters_s=new LuaCSFunction(get_m_Monsters);
	static LuaCSFunction set_m_Monsters_s=new LuaCSFunction(set_m_Monsters);
	static LuaCSFunction get_m_EvtID_s=new LuaCSFunction(get_m_EvtID);
	static LuaCSFunction set_m_EvtID_s=new LuaCSFunction(set_m_EvtID);
	static LuaCSFunction get_m_NpcID_s=new LuaCSFunction(get_m_NpcID);
	static LuaCSFunction set_m_NpcID_s=new LuaCSFunction(set_m_NpcID);
	static LuaCSFunction get_m_MineID_s=new LuaCSFunction(get_m_MineID);
	static LuaCSFunction set_m_MineID_s=new LuaCSFunction(set_m_MineID);
	static LuaCSFunction get_m_GuardMonsterIndex_s=new LuaCSFunction(get_m_GuardMonsterIndex);
	static LuaCSFunction set_m_GuardMonsterIndex_s=new LuaCSFunction(set_m_GuardMonsterIndex);
	static LuaCSFunction get_m_RebornFor_s=new LuaCSFunction(get_m_RebornFor);
	static LuaCSFunction set_m_RebornFor_s=new LuaCSFunction(set_m_RebornFor);
	[Preserve]
	static public void reg(IntPtr l) {
		// getTypeTable opens the table for the name LevelPoint.stPointData, which the addMember
		// calls below then fill.
		getTypeTable(l,"LevelPoint.stPointData");
		// Each addMember pairs a Lua field name with its getter and setter; the final true
		// registers it as an instance member, read and written on a struct value rather than on
		// the type.
		addMember(l,"m_Type",get_m_Type_s,set_m_Type_s,true);
		addMember(l,"m_Index",get_m_Index_s,set_m_Index_s,true);
		addMember(l,"m_Enable",get_m_Enable_s,set_m_Enable_s,true);
		addMember(l,"m_Region",get_m_Region_s,set_m_Region_s,true);
		addMember(l,"m_EntryID",get_m_EntryID_s,set_m_EntryID_s,true);
		addMember(l,"m_Monsters",get_m_Monsters_s,set_m_Monsters_s,true);
		addMember(l,"m_EvtID",get_m_EvtID_s,set_m_EvtID_s,true);
		addMember(l,"m_NpcID",get_m_NpcID_s,set_m_NpcID_s,true);
		addMember(l,"m_MineID",get_m_MineID_s,set_m_MineID_s,true);
		addMember(l,"m_GuardMonsterIndex",get_m_GuardMonsterIndex_s,set_m_GuardMonsterIndex_s,true);
		addMember(l,"m_RebornFor",get_m_RebornFor_s,set_m_RebornFor_s,true);
		// createTypeMetatable ends the registration, attaching constructor for creation from Lua
		// and naming System.ValueType as the base type.
		createTypeMetatable(l,constructor, typeof(LevelPoint.stPointData),typeof(System.ValueType));
	}
}
