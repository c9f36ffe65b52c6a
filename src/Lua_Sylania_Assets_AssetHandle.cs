/*
 * Binds Sylania.Assets.AssetHandle for Lua with one method and a readable, writable assetPath. reg
 * passes no constructor, so Lua cannot create handles itself. It names UnityEngine.MonoBehaviour
 * as the parent type, so inherited members resolve through that type's metatable.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Assets_AssetHandle : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetAsset(IntPtr l) {
		try {
			Sylania.Assets.AssetHandle self=(Sylania.Assets.AssetHandle)checkSelf(l);
			Sylania.Assets.IAsset a1;
			checkType(l,2,out a1);
			self.SetAsset(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_assetPath(IntPtr l) {
		try {
			Sylania.Assets.AssetHandle self=(Sylania.Assets.AssetHandle)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.assetPath);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_assetPath(IntPtr l) {
		try {
			Sylania.Assets.AssetHandle self=(Sylania.Assets.AssetHandle)checkSelf(l);
			System.String v;
			// The new value comes from slot 2 because slot 1 holds the handle itself.
			checkType(l,2,out v);
			self.assetPath=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Assets.AssetHandle");
		addMember(l,SetAsset);
		// Both a getter and a setter are given, unlike the read-only properties of the other bound
		// asset types.
		addMember(l,"assetPath",get_assetPath,set_assetPath,true);
		createTypeMetatable(l,null, typeof(Sylania.Assets.AssetHandle),typeof(UnityEngine.MonoBehaviour));
	}
}
