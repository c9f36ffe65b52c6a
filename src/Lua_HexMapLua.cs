/*
 * Exposes HexMapLua to Lua through SLua: building the map with a completion callback, converting
 * between world positions and cell coordinates, moving and limiting the camera, drawing and
 * removing regions, toggling the grid, placing and removing world-map decorations, plus several
 * instance and static fields. Instance wrappers take the map from index 1 and arguments from index
 * 2; static ones, marked _s, start at index 1. Every wrapper pushes true and then any results, and
 * a caught exception becomes an error result. reg gathers everything into the HexMapLua type table
 * under MonoBehaviour.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_HexMapLua : LuaObject {
	/// <summary>
	/// The long attribute name is the same MonoPInvokeCallback attribute used on the ActorBase
	/// wrappers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GenerateMap(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Action a3;
			// checkDelegate wraps the Lua function at index 4 in a System.Action; when it runs is
			// left to GenerateMap.
			checkDelegate(l,4,out a3);
			self.GenerateMap(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCellPos(IntPtr l) {
		try {
			// argc counts every value on the stack, the map at index 1 included; matchType uses it
			// to pick an overload.
			int argc = LuaDLL.lua_gettop(l);
			// Overloads are tried in order, each checking that the arguments from index 2 on match
			// the listed types. Example: map:GetCellPos(3, 5) gives argc 3 with a number at index
			// 2, so the Vector3 test fails and the two-int branch calls GetCellPos(3, 5).
			if(matchType(l,argc,2,typeof(UnityEngine.Vector3))){
				HexMapLua self=(HexMapLua)checkSelf(l);
				UnityEngine.Vector3 a1;
				checkType(l,2,out a1);
				var ret=self.GetCellPos(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(int),typeof(int))){
				HexMapLua self=(HexMapLua)checkSelf(l);
				System.Int32 a1;
				checkType(l,2,out a1);
				System.Int32 a2;
				checkType(l,3,out a2);
				var ret=self.GetCellPos(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// When neither overload matches, false and a message go back to Lua as the call's
			// result, and no exception is thrown.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function GetCellPos to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetXZ(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			System.Int32 a3;
			// GetXZ fills both ints through out parameters; these are pushed as two extra results
			// after the flag.
			self.GetXZ(a1,out a2,out a3);
			pushValue(l,true);
			pushValue(l,a2);
			pushValue(l,a3);
			// Three values: the flag, then the two coordinates in the order GetXZ writes them.
			return 3;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LookAt(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			UnityEngine.Transform a1;
			checkType(l,2,out a1);
			System.Action a2;
			// Here the callback sits at index 3, after the target Transform.
			checkDelegate(l,3,out a2);
			self.LookAt(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LookAtPos(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Action a3;
			// LookAtPos takes two ints before its callback, so the callback is read from index 4.
			checkDelegate(l,4,out a3);
			self.LookAtPos(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetCameraPos(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.SetCameraPos(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCameraCoord(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			// Whatever GetCameraCoord returns is converted by pushValue as a single Lua value.
			var ret=self.GetCameraCoord();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetCellType(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			var ret=self.GetCellType(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetCameraMoveRange(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			// The four floats reach SetCameraMoveRange in the order they were passed; nothing here
			// checks that any bound is smaller than another.
			self.SetCameraMoveRange(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetCameraMoveSpeed(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.SetCameraMoveSpeed(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DrawRectRegion(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			UnityEngine.Color a5;
			// The colour is read from index 6, after the four ints; the value DrawRectRegion
			// returns comes back to Lua as the second result.
			checkType(l,6,out a5);
			var ret=self.DrawRectRegion(a1,a2,a3,a4,a5);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DrawRaingRegion(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			System.Int32 a5;
			checkType(l,6,out a5);
			System.Int32 a6;
			checkType(l,7,out a6);
			System.Int32 a7;
			checkType(l,8,out a7);
			System.Int32 a8;
			checkType(l,9,out a8);
			UnityEngine.Color a9;
			// DrawRaingRegion reads eight ints from indexes 2 to 9 and then a colour from index
			// 10, so Lua must pass all nine in that order.
			checkType(l,10,out a9);
			var ret=self.DrawRaingRegion(a1,a2,a3,a4,a5,a6,a7,a8,a9);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DrawRegion(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			UnityEngine.Vector2[] a1;
			// checkArray turns the Lua table at index 2 into a Vector2 array before DrawRegion
			// gets it.
			checkArray(l,2,out a1);
			UnityEngine.Color a2;
			checkType(l,3,out a2);
			var ret=self.DrawRegion(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveRegion(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// RemoveRegion takes one int and hands its result back to Lua.
			var ret=self.RemoveRegion(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ToggleGridShow(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			// ToggleGridShow's return value goes back to Lua; IsGridShow reads the same kind of
			// value without changing anything.
			var ret=self.ToggleGridShow();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsGridShow(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			var ret=self.IsGridShow();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsWorldMapDecorateInited(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			var ret=self.IsWorldMapDecorateInited();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int WorldMapDecorateParts(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.String[] a1;
			// The decoration part names arrive as a Lua table, converted into a string array.
			checkArray(l,2,out a1);
			self.WorldMapDecorateParts(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int WorldMapDecorate(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32[] a1;
			checkArray(l,2,out a1);
			System.Int32[] a2;
			checkArray(l,3,out a2);
			System.Int32[] a3;
			checkArray(l,4,out a3);
			// The three int arrays are read from indexes 2, 3 and 4 and handed to WorldMapDecorate
			// separately; nothing here checks that their lengths agree.
			self.WorldMapDecorate(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveWorldDecorate(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32[] a1;
			checkArray(l,2,out a1);
			System.Int32[] a2;
			checkArray(l,3,out a2);
			// RemoveWorldDecorate takes two int arrays; RemoveSingleWorldDecorate below takes one
			// pair of ints instead.
			self.RemoveWorldDecorate(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveSingleWorldDecorate(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.RemoveSingleWorldDecorate(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetViewRange_s(IntPtr l) {
		try {
			System.Int32 a1;
			// A static method has no object at index 1, so its only argument is read from there.
			checkType(l,1,out a1);
			HexMapLua.SetViewRange(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetUseDecorate_s(IntPtr l) {
		try {
			System.Boolean a1;
			checkType(l,1,out a1);
			HexMapLua.SetUseDecorate(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsUseDecorate_s(IntPtr l) {
		try {
			// IsUseDecorate is static too and takes no arguments.
			var ret=HexMapLua.IsUseDecorate();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_hexGrid(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.hexGrid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_hexGrid(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			HexMap.HexGrid v;
			checkType(l,2,out v);
			// Assigning hexGrid from Lua replaces the reference HexMapLua holds; the old grid
			// object is not touched.
			self.hexGrid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_hexCamera(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.hexCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_hexCamera(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			HexMap.HexMapCamera v;
			checkType(l,2,out v);
			self.hexCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_dictRegions(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_dictRegions);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_dictRegions(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			System.Collections.Generic.Dictionary<System.Int32,HexMap.HexRegion> v;
			checkType(l,2,out v);
			// The whole dictionary is replaced, not merged, so regions held only in the old one
			// are no longer reachable through m_dictRegions.
			self.m_dictRegions=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_arrDecorateLib(IntPtr l) {
		try {
			// Static field getters do not call checkSelf; they push the static value directly.
			pushValue(l,true);
			pushValue(l,HexMapLua.m_arrDecorateLib);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_arrDecorateLib(IntPtr l) {
		try {
			System.String[] v;
			// Static setters still read the new value from index 2, like the instance setters,
			// although they take no object from index 1.
			checkArray(l,2,out v);
			HexMapLua.m_arrDecorateLib=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_dictWorldMapDecorates(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,HexMapLua.m_dictWorldMapDecorates);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_dictWorldMapDecorates(IntPtr l) {
		try {
			System.Collections.Generic.Dictionary<System.Int32,System.Collections.Generic.List<HexMapLua.stWorldMapDecorate>> v;
			checkType(l,2,out v);
			// Replacing m_dictWorldMapDecorates swaps the static dictionary seen by every
			// HexMapLua.
			HexMapLua.m_dictWorldMapDecorates=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_setDecorateHash(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,HexMapLua.m_setDecorateHash);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_setDecorateHash(IntPtr l) {
		try {
			System.Collections.Generic.HashSet<System.Int32> v;
			checkType(l,2,out v);
			// m_setDecorateHash is replaced as a whole HashSet, in the same way as the dictionary
			// above.
			HexMapLua.m_setDecorateHash=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,HexMapLua.instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_instance(IntPtr l) {
		try {
			HexMapLua v;
			checkType(l,2,out v);
			// Writes the static instance field, so any code that reads HexMapLua.instance
			// afterwards gets this object.
			HexMapLua.instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_CellCountX(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			pushValue(l,true);
			// CellCountX and CellCountZ can only be read; reg gives them no setter.
			pushValue(l,self.CellCountX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_CellCountZ(IntPtr l) {
		try {
			HexMapLua self=(HexMapLua)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.CellCountZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Builds the "HexMapLua" type table; static methods keep their _s wrapper names here.
		getTypeTable(l,"HexMapLua");
		addMember(l,GenerateMap);
		addMember(l,GetCellPos);
		addMember(l,GetXZ);
		addMember(l,LookAt);
		addMember(l,LookAtPos);
		addMember(l,SetCameraPos);
		addMember(l,GetCameraCoord);
		addMember(l,GetCellType);
		addMember(l,SetCameraMoveRange);
		addMember(l,SetCameraMoveSpeed);
		addMember(l,DrawRectRegion);
		addMember(l,DrawRaingRegion);
		addMember(l,DrawRegion);
		addMember(l,RemoveRegion);
		addMember(l,ToggleGridShow);
		addMember(l,IsGridShow);
		addMember(l,IsWorldMapDecorateInited);
		addMember(l,WorldMapDecorateParts);
		addMember(l,WorldMapDecorate);
		addMember(l,RemoveWorldDecorate);
		addMember(l,RemoveSingleWorldDecorate);
		addMember(l,SetViewRange_s);
		addMember(l,SetUseDecorate_s);
		addMember(l,IsUseDecorate_s);
		addMember(l,"hexGrid",get_hexGrid,set_hexGrid,true);
		addMember(l,"hexCamera",get_hexCamera,set_hexCamera,true);
		addMember(l,"m_dictRegions",get_m_dictRegions,set_m_dictRegions,true);
		// false registers the field as static, reached through the HexMapLua type rather than
		// through an object.
		addMember(l,"m_arrDecorateLib",get_m_arrDecorateLib,set_m_arrDecorateLib,false);
		addMember(l,"m_dictWorldMapDecorates",get_m_dictWorldMapDecorates,set_m_dictWorldMapDecorates,false);
		addMember(l,"m_setDecorateHash",get_m_setDecorateHash,set_m_setDecorateHash,false);
		addMember(l,"instance",get_instance,set_instance,false);
		// With a null setter, CellCountX and CellCountZ are read-only from Lua.
		addMember(l,"CellCountX",get_CellCountX,null,true);
		addMember(l,"CellCountZ",get_CellCountZ,null,true);
		// No constructor is registered, so Lua works only with existing HexMapLua objects; lookups
		// of members not found here continue in MonoBehaviour's table.
		createTypeMetatable(l,null, typeof(HexMapLua),typeof(UnityEngine.MonoBehaviour));
	}
}
