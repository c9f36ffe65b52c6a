/*
 * Exposes Sylania.Assets.PackageManager to Lua. Each wrapper reads the manager from slot 1 with
 * checkSelf, converts the remaining slots, calls the matching method and pushes true as a success
 * flag. It pushes the result as a second value only when the method returns one. Exceptions are
 * reported through error, and reg registers the methods and links the constructor.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Assets_PackageManager : LuaObject {
	/// <summary>
	/// A MonoBehaviour comes from slot 2 and a Boolean from slot 3, so argc must be 3. Any other
	/// count raises "New object failed.".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==3){
				UnityEngine.MonoBehaviour a1;
				checkType(l,2,out a1);
				System.Boolean a2;
				checkType(l,3,out a2);
				Sylania.Assets.PackageManager o;
				o=new Sylania.Assets.PackageManager(a1,a2);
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
	static public int Close(IntPtr l) {
		try {
			Sylania.Assets.PackageManager self=(Sylania.Assets.PackageManager)checkSelf(l);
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
	static public int GetAsset(IntPtr l) {
		try {
			Sylania.Assets.PackageManager self=(Sylania.Assets.PackageManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Type a2;
			checkType(l,3,out a2);
			System.Boolean a3;
			checkType(l,4,out a3);
			var ret=self.GetAsset(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The overload is picked by the type of slot 2, not by the count. PackageData is tested before
	/// string. A value matching neither returns false plus a message instead of raising an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetPackage(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(Sylania.Assets.VersionData.PackageData))){
				Sylania.Assets.PackageManager self=(Sylania.Assets.PackageManager)checkSelf(l);
				Sylania.Assets.VersionData.PackageData a1;
				checkType(l,2,out a1);
				var ret=self.GetPackage(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,2,typeof(System.String))){
				Sylania.Assets.PackageManager self=(Sylania.Assets.PackageManager)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				var ret=self.GetPackage(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function GetPackage to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This wrapper takes an Asset from slot 2 and returns only the flag. Package.LoadAssetAsync,
	/// by contrast, takes a name and returns a result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAssetAsync(IntPtr l) {
		try {
			Sylania.Assets.PackageManager self=(Sylania.Assets.PackageManager)checkSelf(l);
			Sylania.Assets.Asset a1;
			checkType(l,2,out a1);
			self.LoadAssetAsync(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// An Asset is read from slot 2 and an AssetBundle from slot 3, in that order; only the flag
	/// comes back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAssetSync(IntPtr l) {
		try {
			Sylania.Assets.PackageManager self=(Sylania.Assets.PackageManager)checkSelf(l);
			Sylania.Assets.Asset a1;
			checkType(l,2,out a1);
			UnityEngine.AssetBundle a2;
			checkType(l,3,out a2);
			self.LoadAssetSync(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveAsset(IntPtr l) {
		try {
			Sylania.Assets.PackageManager self=(Sylania.Assets.PackageManager)checkSelf(l);
			Sylania.Assets.Asset a1;
			checkType(l,2,out a1);
			self.RemoveAsset(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemovePackage(IntPtr l) {
		try {
			Sylania.Assets.PackageManager self=(Sylania.Assets.PackageManager)checkSelf(l);
			Sylania.Assets.Package a1;
			checkType(l,2,out a1);
			self.RemovePackage(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Only methods are registered here, so the manager exposes no properties to Lua.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Assets.PackageManager");
		addMember(l,Close);
		addMember(l,GetAsset);
		addMember(l,GetPackage);
		addMember(l,LoadAssetAsync);
		addMember(l,LoadAssetSync);
		addMember(l,RemoveAsset);
		addMember(l,RemovePackage);
		createTypeMetatable(l,constructor, typeof(Sylania.Assets.PackageManager));
	}
}
