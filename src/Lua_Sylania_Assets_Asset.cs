/*
 * Binds Sylania.Assets.Asset for Lua scripts. reg places every wrapper below on the type's table
 * and attaches constructor, so Lua can create, query and drive an asset. Each wrapper reads the
 * receiver through checkSelf, converts the remaining stack slots with checkType or checkDelegate,
 * and calls the C# member. It then pushes true followed by any result, and returns how many values
 * it pushed. Any exception is routed through error rather than escaping into the native Lua call.
 * The seven properties are read-only from Lua, and the two delegate members are write-only.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Assets_Asset : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			// Slot 1 is not read as an argument; the four constructor arguments sit in slots 2 to
			// 5, so exactly five stack values are needed. Any other count, e.g. three arguments
			// giving argc 4, falls through to the 'New object failed.' error.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==5){
				Sylania.Assets.Package a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				System.String a3;
				checkType(l,4,out a3);
				System.Type a4;
				checkType(l,5,out a4);
				Sylania.Assets.Asset o;
				o=new Sylania.Assets.Asset(a1,a2,a3,a4);
				// Two results: the success flag, then the new object.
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
	static public int AddRef(IntPtr l) {
		try {
			// checkSelf fetches the receiver; if it is some other type, the explicit cast throws
			// and the catch turns that into a Lua error.
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			self.AddRef();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AsText(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			var ret=self.AsText();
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
	static public int Get(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			var ret=self.Get();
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
	static public int OnLoaded(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			UnityEngine.Object a1;
			// A value in slot 2 that checkType cannot turn into a UnityEngine.Object throws before
			// OnLoaded runs, so the asset is left untouched.
			checkType(l,2,out a1);
			self.OnLoaded(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnLoading(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			System.Single a1;
			// The Lua number is converted to System.Single, so precision beyond a float is lost.
			checkType(l,2,out a1);
			self.OnLoading(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveRef(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			self.RemoveRef();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_name(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_path(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.path);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_package(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.package);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_isDone(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isDone);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_isLoading(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isLoading);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_progress(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.progress);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_type(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Loaded(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			System.Action v;
			// checkDelegate returns an operation code with the delegate. 1 combines the handler
			// into Loaded and 2 removes it. Any other value changes nothing but still reports
			// success.
			int op=checkDelegate(l,2,out v);
			if(op==1) self.Loaded+=v;
			else if(op==2) self.Loaded-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_Loading(IntPtr l) {
		try {
			Sylania.Assets.Asset self=(Sylania.Assets.Asset)checkSelf(l);
			System.Action v;
			int op=checkDelegate(l,2,out v);
			// Same add/remove dispatch as set_Loaded, applied to Loading.
			if(op==1) self.Loading+=v;
			else if(op==2) self.Loading-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Assets.Asset");
		addMember(l,AddRef);
		addMember(l,AsText);
		addMember(l,Get);
		addMember(l,OnLoaded);
		addMember(l,OnLoading);
		addMember(l,RemoveRef);
		// The trailing true registers these as instance members; a null setter makes them
		// read-only to Lua.
		addMember(l,"name",get_name,null,true);
		addMember(l,"path",get_path,null,true);
		addMember(l,"package",get_package,null,true);
		addMember(l,"isDone",get_isDone,null,true);
		addMember(l,"isLoading",get_isLoading,null,true);
		addMember(l,"progress",get_progress,null,true);
		addMember(l,"type",get_type,null,true);
		// Null getter: Lua can attach or detach handlers through the setter but cannot read the
		// current handler back.
		addMember(l,"Loaded",null,set_Loaded,true);
		addMember(l,"Loading",null,set_Loading,true);
		// Passing constructor here makes the type callable from Lua to create new Asset objects.
		createTypeMetatable(l,constructor, typeof(Sylania.Assets.Asset));
	}
}
