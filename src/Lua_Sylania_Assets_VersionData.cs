/*
 * Exposes Sylania.Assets.VersionData to Lua with a constructor that takes no arguments and
 * read-write access to its bundles and archives arrays. Getters push the flag and then the array.
 * Setters use checkArray to convert the Lua value in slot 2 into a typed array before assigning
 * it.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Assets_VersionData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// An argc of 1 is only the slot-1 value, so the constructor receives no arguments.
			if(argc==1){
				Sylania.Assets.VersionData o;
				o=new Sylania.Assets.VersionData();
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
	static public int get_bundles(IntPtr l) {
		try {
			Sylania.Assets.VersionData self=(Sylania.Assets.VersionData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bundles);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The whole field is replaced by the converted BundleData array; nothing is merged with the
	/// previous contents. set_archives below does the same with ArchiveData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_bundles(IntPtr l) {
		try {
			Sylania.Assets.VersionData self=(Sylania.Assets.VersionData)checkSelf(l);
			Sylania.Assets.VersionData.BundleData[] v;
			checkArray(l,2,out v);
			self.bundles=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_archives(IntPtr l) {
		try {
			Sylania.Assets.VersionData self=(Sylania.Assets.VersionData)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.archives);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_archives(IntPtr l) {
		try {
			Sylania.Assets.VersionData self=(Sylania.Assets.VersionData)checkSelf(l);
			Sylania.Assets.VersionData.ArchiveData[] v;
			checkArray(l,2,out v);
			self.archives=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Assets.VersionData");
		addMember(l,"bundles",get_bundles,set_bundles,true);
		addMember(l,"archives",get_archives,set_archives,true);
		createTypeMetatable(l,constructor, typeof(Sylania.Assets.VersionData));
	}
}
