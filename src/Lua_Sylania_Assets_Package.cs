/*
 * Exposes Sylania.Assets.Package to Lua through SLua static wrappers. Each wrapper takes the
 * receiver from stack slot 1 with checkSelf, converts the later slots to the C# parameter types,
 * forwards the call and pushes a leading true as a success flag. The return count tells Lua how
 * many values to take: 1 when only the flag is pushed, 2 when a result or property value follows
 * it. Exceptions are caught and handed to error, so a failed conversion or call surfaces as a Lua
 * error. reg fills the type table and links the constructor, and none of these members is
 * reachable from Lua until it has run.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Assets_Package : LuaObject {
	/// <summary>
	/// Arguments are read from slots 2 and 3, so an argc of 3 means exactly two arguments plus
	/// whatever occupies slot 1. The manager and the package data are passed straight to the
	/// Package constructor. Any other count raises "New object failed." as an error instead of
	/// returning a false flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==3){
				Sylania.Assets.IPackageManager a1;
				checkType(l,2,out a1);
				Sylania.Assets.VersionData.PackageData a2;
				checkType(l,3,out a2);
				Sylania.Assets.Package o;
				o=new Sylania.Assets.Package(a1,a2);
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
	/// <summary>
	/// Slot 2 must convert to a Package; if it doesn't, checkType throws and the catch turns that
	/// into a Lua error. AddDependency returns nothing, so only the flag comes back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddDependency(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			Sylania.Assets.Package a1;
			checkType(l,2,out a1);
			self.AddDependency(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddRef(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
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
	static public int ConstPackage(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			self.ConstPackage();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Four arguments are read positionally from slots 2 to 5 as string, string, Type and Boolean,
	/// so a Lua caller must supply them in exactly that order. The asset returned by GetAsset
	/// follows the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetAsset(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Type a3;
			checkType(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			var ret=self.GetAsset(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The overload is chosen by argument count, and the receiver counts as one. For example,
	/// pkg:LoadAssetAsync("a") gives argc 2 and runs the one-argument overload, while adding a Type
	/// gives argc 3 and runs the two-argument one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAssetAsync(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				var ret=self.LoadAssetAsync(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.Type a2;
				checkType(l,3,out a2);
				var ret=self.LoadAssetAsync(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// A call with any other count does not throw. It returns false plus a message as two
			// values, so the caller has to check the flag to notice the failure.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function LoadAssetAsync to call");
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
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
				self.OnLoaded();
				pushValue(l,true);
				return 1;
			}
			else if(argc==2){
				Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
				UnityEngine.AssetBundle a1;
				checkType(l,2,out a1);
				self.OnLoaded(a1);
				pushValue(l,true);
				return 1;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function OnLoaded to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The Lua number in slot 2 is read as a Single before being passed on.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnLoading(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			System.Single a1;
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
	static public int RemoveAsset(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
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
	static public int RemoveRef(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			self.RemoveRef();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Every getter below has the same shape: it pushes the flag, then the value read from the
	/// receiver, and returns 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_data(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.data);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_name(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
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
	static public int get_priority(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.priority);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_size(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.size);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_hash(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.hash);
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
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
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
	static public int get_isError(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isError);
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
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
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
	static public int get_isFileNotFound(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isFileNotFound);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This is the only setter in this type. Slot 2 is read as a Boolean and assigned to
	/// isFileNotFound. Every other property is registered with a null setter, so Lua assignments to
	/// those properties never reach a wrapper here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_isFileNotFound(IntPtr l) {
		try {
			Sylania.Assets.Package self=(Sylania.Assets.Package)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isFileNotFound=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// getTypeTable opens the "Sylania.Assets.Package" table, addMember fills it, and
	/// createTypeMetatable closes it with the constructor and the CLR type. Members must therefore
	/// be added between the first and the last call.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Assets.Package");
		addMember(l,AddDependency);
		addMember(l,AddRef);
		addMember(l,ConstPackage);
		addMember(l,GetAsset);
		addMember(l,LoadAssetAsync);
		addMember(l,OnLoaded);
		addMember(l,OnLoading);
		addMember(l,RemoveAsset);
		addMember(l,RemoveRef);
		addMember(l,"data",get_data,null,true);
		addMember(l,"name",get_name,null,true);
		addMember(l,"priority",get_priority,null,true);
		addMember(l,"size",get_size,null,true);
		addMember(l,"hash",get_hash,null,true);
		addMember(l,"progress",get_progress,null,true);
		addMember(l,"isError",get_isError,null,true);
		addMember(l,"isDone",get_isDone,null,true);
		// This property gets both a getter and a setter; the properties above it pass null for the
		// setter.
		addMember(l,"isFileNotFound",get_isFileNotFound,set_isFileNotFound,true);
		createTypeMetatable(l,constructor, typeof(Sylania.Assets.Package));
	}
}
