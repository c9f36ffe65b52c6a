/*
 * Exposes Sylania.Assets.AssetLoader to Lua. Scripts call LoadAsync or LoadSync on an existing
 * loader and read its asset and prototype properties. No constructor is registered. MonoBehaviour
 * is given as the parent type, so the loader's Unity-side members come from the parent metatable.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Assets_AssetLoader : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAsync(IntPtr l) {
		try {
			Sylania.Assets.AssetLoader self=(Sylania.Assets.AssetLoader)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Action<Sylania.Assets.AssetLoader> a2;
			// The Lua function in slot 3 becomes an Action that receives an AssetLoader. The
			// operation code checkDelegate returns is ignored here, unlike the delegate setters in
			// the Asset binding, and only the success flag is pushed.
			checkDelegate(l,3,out a2);
			self.LoadAsync(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadSync(IntPtr l) {
		try {
			Sylania.Assets.AssetLoader self=(Sylania.Assets.AssetLoader)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Any value LoadSync might yield is not passed on; Lua gets just the success flag.
			self.LoadSync(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_asset(IntPtr l) {
		try {
			Sylania.Assets.AssetLoader self=(Sylania.Assets.AssetLoader)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.asset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_prototype(IntPtr l) {
		try {
			Sylania.Assets.AssetLoader self=(Sylania.Assets.AssetLoader)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.prototype);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Assets.AssetLoader");
		addMember(l,LoadAsync);
		addMember(l,LoadSync);
		addMember(l,"asset",get_asset,null,true);
		addMember(l,"prototype",get_prototype,null,true);
		createTypeMetatable(l,null, typeof(Sylania.Assets.AssetLoader),typeof(UnityEngine.MonoBehaviour));
	}
}
