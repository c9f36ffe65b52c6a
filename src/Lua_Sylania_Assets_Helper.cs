/*
 * Publishes the static Sylania.Assets.Helper API to Lua. reg puts every _s wrapper, the
 * ms_SyncLoad static field and a no-argument constructor on one type table. Static wrappers have
 * no receiver, so their arguments start at slot 1, whereas the ms_SyncLoad setter reads slot 2.
 * Most wrappers convert a string and, where the C# method takes one, a Lua function turned into an
 * Action. They then push true and, in most cases, the value the C# method returns. Four of them
 * choose among C# overloads by counting stack slots, and answer false plus a message when no count
 * matches.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Assets_Helper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Helper is created with no arguments. Slot 1 alone gives argc 1, and any extra value
			// makes the call fail with 'New object failed.'.
			if(argc==1){
				Sylania.Assets.Helper o;
				o=new Sylania.Assets.Helper();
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
	static public int CheckBytes_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Overloads are chosen only by argument count, not by type. Two values select
			// CheckBytes(byte[], string) and three select CheckBytes(byte[], int, string). For
			// example, CheckBytes(data, 16, s) gives argc 3 and reads 16 from slot 2 as an Int32.
			if(argc==2){
				System.Byte[] a1;
				// checkArray converts the Lua value in slot 1 into a managed byte array before the
				// check runs.
				checkArray(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				var ret=Sylania.Assets.Helper.CheckBytes(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				System.Byte[] a1;
				checkArray(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				System.String a3;
				checkType(l,3,out a3);
				var ret=Sylania.Assets.Helper.CheckBytes(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// With any other count the wrapper does not throw. It returns false and this message
			// as its two results, so the Lua caller still sees false first, as with other
			// failures.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function CheckBytes to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ComputeHash_s(IntPtr l) {
		try {
			System.Byte[] a1;
			checkArray(l,1,out a1);
			// The hash is computed in C# from the converted array and pushed back as a single
			// result after the success flag.
			var ret=Sylania.Assets.Helper.ComputeHash(a1);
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
	static public int CopyStreamingAssets_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Action<System.Boolean> a2;
			// The callback and the return value are separate channels. The return value is pushed
			// now, while the boolean reaches Lua only when the C# side invokes the Action<bool>.
			checkDelegate(l,2,out a2);
			var ret=Sylania.Assets.Helper.CopyStreamingAssets(a1,a2);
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
	static public int DownloadStartup_s(IntPtr l) {
		try {
			Sylania.Assets.DownloadTask a1;
			// Slot 1 must already hold a DownloadTask, for instance one made with the DownloadTask
			// constructor or received through GetDownloadTask's callback.
			checkType(l,1,out a1);
			System.Action a2;
			checkDelegate(l,2,out a2);
			var ret=Sylania.Assets.Helper.DownloadStartup(a1,a2);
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
	static public int GetDownloadTask_s(IntPtr l) {
		try {
			Sylania.Assets.VersionData a1;
			checkType(l,1,out a1);
			System.Action<Sylania.Assets.DownloadTask> a2;
			checkDelegate(l,2,out a2);
			// The callback's parameter is a DownloadTask, which Lua can pass on to
			// DownloadStartup_s; the direct return value is pushed now.
			var ret=Sylania.Assets.Helper.GetDownloadTask(a1,a2);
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
	static public int GetStreamingAssetsPackagePath_s(IntPtr l) {
		try {
			// These four getters read no stack slots, so extra arguments from Lua are ignored
			// rather than rejected.
			var ret=Sylania.Assets.Helper.GetStreamingAssetsPackagePath();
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
	static public int GetStreamingAssetsPackagePathWithoutPrefix_s(IntPtr l) {
		try {
			var ret=Sylania.Assets.Helper.GetStreamingAssetsPackagePathWithoutPrefix();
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
	static public int GetStreamingAssetsPath_s(IntPtr l) {
		try {
			var ret=Sylania.Assets.Helper.GetStreamingAssetsPath();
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
	static public int GetStreamingAssetsPathWithoutPrefix_s(IntPtr l) {
		try {
			var ret=Sylania.Assets.Helper.GetStreamingAssetsPathWithoutPrefix();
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
	static public int Instantiate_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Two values mean (string, callback), and three mean (IAssetProvider, string,
			// callback). Nothing Instantiate yields is pushed: only the success flag is returned,
			// and a GameObject reaches Lua only through the callback.
			if(argc==2){
				System.String a1;
				checkType(l,1,out a1);
				System.Action<UnityEngine.GameObject> a2;
				checkDelegate(l,2,out a2);
				Sylania.Assets.Helper.Instantiate(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(argc==3){
				Sylania.Assets.IAssetProvider a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				System.Action<UnityEngine.GameObject> a3;
				checkDelegate(l,3,out a3);
				Sylania.Assets.Helper.Instantiate(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			// Any count other than two or three ends here with false and a message.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Instantiate to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAsset_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Action<Sylania.Assets.IAsset> a2;
			checkDelegate(l,2,out a2);
			// Only the success flag is returned; an IAsset can reach Lua only as the argument of
			// the function in slot 2.
			Sylania.Assets.Helper.LoadAsset(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadBytes_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Action<System.Byte[]> a2;
			checkDelegate(l,2,out a2);
			// LoadBytes and LoadText follow the same pattern: the byte array or string goes to the
			// callback, and no result is pushed.
			Sylania.Assets.Helper.LoadBytes(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadText_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Action<System.String> a2;
			checkDelegate(l,2,out a2);
			Sylania.Assets.Helper.LoadText(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReadABFromStorage_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			// The plain and Async variants below are wrapped identically. Each passes one string
			// and pushes whatever object comes back, so the Lua caller must know which variant it
			// called to handle the result.
			var ret=Sylania.Assets.Helper.ReadABFromStorage(a1);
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
	static public int ReadABFromStorageAsync_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.Assets.Helper.ReadABFromStorageAsync(a1);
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
	static public int ReadABFromStreamingAssets_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.Assets.Helper.ReadABFromStreamingAssets(a1);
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
	static public int ReadABFromStreamingAssetsAsync_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.Assets.Helper.ReadABFromStreamingAssetsAsync(a1);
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
	static public int ReadAllBytes_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.Assets.Helper.ReadAllBytes(a1);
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
	static public int ReadAllText_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.Assets.Helper.ReadAllText(a1);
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
	static public int ReadAllTextFS_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.Assets.Helper.ReadAllTextFS(a1);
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
	static public int ReadSceneInMemory_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Action a2;
			checkDelegate(l,2,out a2);
			// Both channels are exposed: the returned value is pushed now, and the parameterless
			// Action can only signal back, carrying no data.
			var ret=Sylania.Assets.Helper.ReadSceneInMemory(a1,a2);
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
	static public int ReadStorageSafe_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			System.String a3;
			checkType(l,3,out a3);
			// Arguments are read by position with no count check, so they must come in the order
			// string, integer, string.
			var ret=Sylania.Assets.Helper.ReadStorageSafe(a1,a2,a3);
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
	static public int ReadStreamingAssets_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Action<System.Byte[]> a2;
			checkDelegate(l,2,out a2);
			// Like CopyStreamingAssets_s, this pushes a direct return value and hands data to the
			// callback separately, here as a byte array. ReadStreamingAssetsText_s does the same
			// with a string.
			var ret=Sylania.Assets.Helper.ReadStreamingAssets(a1,a2);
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
	static public int ReadStreamingAssetsText_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Action<System.String> a2;
			checkDelegate(l,2,out a2);
			var ret=Sylania.Assets.Helper.ReadStreamingAssetsText(a1,a2);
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
	static public int UnloadSceneAB_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			Sylania.Assets.Helper.UnloadSceneAB(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ValidatePackage_s(IntPtr l) {
		try {
			Sylania.Assets.VersionData.PackageData a1;
			checkType(l,1,out a1);
			System.Action<Sylania.Assets.VersionData.PackageData,System.Byte[],System.Boolean> a2;
			// The callback takes a PackageData, a byte array and a boolean, which arrive in a Lua
			// handler as three arguments in that order.
			checkDelegate(l,2,out a2);
			var ret=Sylania.Assets.Helper.ValidatePackage(a1,a2);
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
	static public int WaitForAsset_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// Overloads are selected by count. Two values are (string, callback), three add a
			// System.Type in slot 2, and four put an IAssetProvider in front. For example,
			// WaitForAsset(name, someType, fn) gives argc 3 and takes the Type branch.
			if(argc==2){
				System.String a1;
				checkType(l,1,out a1);
				System.Action<Sylania.Assets.IAsset> a2;
				checkDelegate(l,2,out a2);
				var ret=Sylania.Assets.Helper.WaitForAsset(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				System.String a1;
				checkType(l,1,out a1);
				System.Type a2;
				checkType(l,2,out a2);
				System.Action<Sylania.Assets.IAsset> a3;
				checkDelegate(l,3,out a3);
				var ret=Sylania.Assets.Helper.WaitForAsset(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				Sylania.Assets.IAssetProvider a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				System.Type a3;
				checkType(l,3,out a3);
				System.Action<Sylania.Assets.IAsset> a4;
				checkDelegate(l,4,out a4);
				var ret=Sylania.Assets.Helper.WaitForAsset(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function WaitForAsset to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int WaitForInstantiate_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				System.String a1;
				checkType(l,1,out a1);
				System.Action<UnityEngine.GameObject> a2;
				checkDelegate(l,2,out a2);
				var ret=Sylania.Assets.Helper.WaitForInstantiate(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Transform a2;
				// With three values the middle slot must convert to a UnityEngine.Transform. A
				// call that puts a provider first with argc 3 fails conversion rather than falling
				// back to another overload.
				checkType(l,2,out a2);
				System.Action<UnityEngine.GameObject> a3;
				checkDelegate(l,3,out a3);
				var ret=Sylania.Assets.Helper.WaitForInstantiate(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				Sylania.Assets.IAssetProvider a1;
				checkType(l,1,out a1);
				System.String a2;
				checkType(l,2,out a2);
				UnityEngine.Transform a3;
				checkType(l,3,out a3);
				System.Action<UnityEngine.GameObject> a4;
				checkDelegate(l,4,out a4);
				var ret=Sylania.Assets.Helper.WaitForInstantiate(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function WaitForInstantiate to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ms_SyncLoad(IntPtr l) {
		try {
			pushValue(l,true);
			// Reads and writes go straight to the static field Helper.ms_SyncLoad, so a value set
			// from Lua is the same one C# code sees.
			pushValue(l,Sylania.Assets.Helper.ms_SyncLoad);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ms_SyncLoad(IntPtr l) {
		try {
			System.Boolean v;
			// The new value is taken from slot 2; slot 1 is not read.
			checkType(l,2,out v);
			Sylania.Assets.Helper.ms_SyncLoad=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Assets.Helper");
		addMember(l,CheckBytes_s);
		addMember(l,ComputeHash_s);
		addMember(l,CopyStreamingAssets_s);
		addMember(l,DownloadStartup_s);
		addMember(l,GetDownloadTask_s);
		addMember(l,GetStreamingAssetsPackagePath_s);
		addMember(l,GetStreamingAssetsPackagePathWithoutPrefix_s);
		addMember(l,GetStreamingAssetsPath_s);
		addMember(l,GetStreamingAssetsPathWithoutPrefix_s);
		addMember(l,Instantiate_s);
		addMember(l,LoadAsset_s);
		addMember(l,LoadBytes_s);
		addMember(l,LoadText_s);
		addMember(l,ReadABFromStorage_s);
		addMember(l,ReadABFromStorageAsync_s);
		addMember(l,ReadABFromStreamingAssets_s);
		addMember(l,ReadABFromStreamingAssetsAsync_s);
		addMember(l,ReadAllBytes_s);
		addMember(l,ReadAllText_s);
		addMember(l,ReadAllTextFS_s);
		addMember(l,ReadSceneInMemory_s);
		addMember(l,ReadStorageSafe_s);
		addMember(l,ReadStreamingAssets_s);
		addMember(l,ReadStreamingAssetsText_s);
		addMember(l,UnloadSceneAB_s);
		addMember(l,ValidatePackage_s);
		addMember(l,WaitForAsset_s);
		addMember(l,WaitForInstantiate_s);
		// false registers ms_SyncLoad as a static member, unlike the instance properties
		// registered with true in the other bindings.
		addMember(l,"ms_SyncLoad",get_ms_SyncLoad,set_ms_SyncLoad,false);
		// The constructor is registered even though every other exposed member is static.
		createTypeMetatable(l,constructor, typeof(Sylania.Assets.Helper));
	}
}
