/*
 * Lets Lua build and inspect a Sylania.Assets.DownloadTask. The constructor takes no arguments,
 * and the four methods pass PackageData values, a flag, an index or a progress number through to
 * the task. Six read-only properties report its state back. Every method wrapper reads the task
 * from slot 1 through checkSelf and its arguments from slot 2 onward. It answers with true plus
 * any result, or with the outcome of error when an exception occurs.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Assets_DownloadTask : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			// argc counts slot 1 too, so a call with no arguments gives argc 1. Passing any
			// argument, e.g. one value making argc 2, is rejected with 'New object failed.'.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				Sylania.Assets.DownloadTask o;
				o=new Sylania.Assets.DownloadTask();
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
	static public int AddLoaded(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			Sylania.Assets.VersionData.PackageData a1;
			// Slot 2 must hold a VersionData.PackageData and slot 3 a boolean. Both are converted
			// before AddLoaded is called, so a bad argument throws before the task is touched.
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.AddLoaded(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddPackage(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			Sylania.Assets.VersionData.PackageData a1;
			checkType(l,2,out a1);
			self.AddPackage(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetPackage(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			System.Int32 a1;
			// The Lua number in slot 2 is converted to Int32 and passed through unchanged. The
			// index base is therefore whatever GetPackage uses, with no shift from Lua's 1-based
			// convention.
			checkType(l,2,out a1);
			var ret=self.GetPackage(a1);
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
	static public int SetLoadingProgress(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			Sylania.Assets.VersionData.PackageData a1;
			checkType(l,2,out a1);
			System.Single a2;
			// The progress value is narrowed to System.Single before it is handed to the task with
			// its package.
			checkType(l,3,out a2);
			self.SetLoadingProgress(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_loaded(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.loaded);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_current(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.current);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_count(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.count);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_fullSize(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fullSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_loadSize(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.loadSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_isError(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask self=(Sylania.Assets.DownloadTask)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isError);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Assets.DownloadTask");
		addMember(l,AddLoaded);
		addMember(l,AddPackage);
		addMember(l,GetPackage);
		addMember(l,SetLoadingProgress);
		// Each property is registered with a null setter, so Lua cannot assign these values.
		addMember(l,"loaded",get_loaded,null,true);
		addMember(l,"current",get_current,null,true);
		addMember(l,"count",get_count,null,true);
		addMember(l,"fullSize",get_fullSize,null,true);
		addMember(l,"loadSize",get_loadSize,null,true);
		addMember(l,"isError",get_isError,null,true);
		// Registering constructor lets Lua create a task, which can then be passed to
		// Helper.DownloadStartup through DownloadStartup_s.
		createTypeMetatable(l,constructor, typeof(Sylania.Assets.DownloadTask));
	}
}
