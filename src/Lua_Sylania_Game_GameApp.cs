/*
 * Exposes Sylania.Game.GameApp to Lua through SLua. Each wrapper reads its arguments off the Lua
 * stack, calls the matching GameApp member, then pushes true followed by any result, and returns
 * how many values it pushed. Instance wrappers take the target object from stack slot 1, so Lua
 * calls them with colon syntax, and their arguments start at slot 2. Wrappers ending in _s call
 * static members and read arguments from slot 1. reg runs once while the Lua state is set up: it
 * binds every wrapper and three fields into one type table whose metatable chains to Sylania.App.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Game_GameApp : LuaObject {
	/// <summary>
	/// This attribute lets a static managed method be handed to native Lua as a function pointer
	/// under ahead-of-time compilation; every wrapper in the class needs it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int bindThirAccount(IntPtr l) {
		try {
			// checkSelf reads stack slot 1 and the cast then demands a GameApp; any other value
			// throws, and the catch below reports it instead of calling into the game.
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.Int32 a1;
			// A Lua value in slot 2 that cannot be read as Int32 throws here, before
			// bindThirAccount runs, so a bad argument leaves the object untouched.
			checkType(l,2,out a1);
			self.bindThirAccount(a1);
			// A void member still pushes true, so Lua always gets a success flag first. The
			// returned count (1) must equal the number of values pushed.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// The exception is handed back to Lua through error(l,e) rather than propagating out
			// of the native callback, where it could not be caught.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CallJava(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			// The string comes from slot 2, right after the object in slot 1.
			checkType(l,2,out a1);
			System.Object[] a2;
			// checkParams collects the arguments from slot 3 onward into one object array, so Lua
			// can pass a variable number of trailing values after the string.
			checkParams(l,3,out a2);
			self.CallJava(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GC_s(IntPtr l) {
		try {
			// Static member, so no object is read from the stack and nothing else on the stack is
			// read either.
			Sylania.Game.GameApp.GC();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int getAccountType(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			// The wrapper adds no caching: each Lua call reaches getAccountType again.
			var ret=self.getAccountType();
			pushValue(l,true);
			// The pushValue overload is picked by the C# type of ret, which decides how the value
			// is converted for Lua.
			pushValue(l,ret);
			// Returns 2 to match the two pushes, the success flag and then the result.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetChannelID(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetChannelID();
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
	static public int GetDeviceModel(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetDeviceModel();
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
	static public int GetDeviceRam(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			// As with the other getters, the result is pushed as whatever C# type GetDeviceRam
			// returns; the wrapper does no conversion of its own.
			var ret=self.GetDeviceRam();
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
	static public int GetDeviceSys(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetDeviceSys();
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
	static public int GetEvvorioUID(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetEvvorioUID();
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
	static public int GetHotfixVersion(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetHotfixVersion();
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
	static public int GetOS(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetOS();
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
	static public int GetPackageVersion(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetPackageVersion();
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
	static public int GetPlatform(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetPlatform();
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
	static public int GetPlatformData(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			// The result goes straight to pushValue, so its Lua form depends on the declared
			// return type of GetPlatformData.
			var ret=self.GetPlatformData();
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
	static public int getSDKLoginError(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.getSDKLoginError();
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
	static public int getSDKLoginStep(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.getSDKLoginStep();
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
	static public int GetThirdPartUID(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetThirdPartUID();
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
	static public int GetUdid(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetUdid();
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
	static public int GetUserid(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.GetUserid();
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
	static public int IOSHotfixLogout(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Single string argument from slot 2; a non-string there throws and IOSHotfixLogout is
			// not called.
			self.IOSHotfixLogout(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int IsEditor_s(IntPtr l) {
		try {
			// Static call: no checkSelf, so it works without a GameApp instance on the stack.
			var ret=Sylania.Game.GameApp.IsEditor();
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
	static public int IsHaveForceUpdate(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.IsHaveForceUpdate();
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
	static public int IsHaveHotFix(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			var ret=self.IsHaveHotFix();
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
	static public int IsSDKLogin_s(IntPtr l) {
		try {
			// Static, like IsEditor_s: the result is pushed after the flag with no object read
			// from the stack.
			var ret=Sylania.Game.GameApp.IsSDKLogin();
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
	static public int JumpToGoogleStore(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			// Takes no arguments; only the object in slot 1 is read.
			self.JumpToGoogleStore();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LogEvent(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			// Both strings are read, from slots 2 and 3, before LogEvent is called, so a bad
			// second argument aborts the whole call.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.LogEvent(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LogEventFB(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// Same two-string read as LogEvent; the two wrappers differ only in which GameApp
			// member they call.
			self.LogEventFB(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnBindGuest(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.OnBindGuest(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int onChargeCancel(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			// The three charge wrappers take no arguments and each pushes only the success flag.
			self.onChargeCancel();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int onChargeFail(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			self.onChargeFail();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int onChargeSuccess(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			self.onChargeSuccess();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnEvvorioLogin(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// One string from slot 2 is passed on unchanged.
			self.OnEvvorioLogin(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnEvvorioLoginFailed(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.OnEvvorioLoginFailed(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnEvvorioLogout(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.OnEvvorioLogout(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnThirdPartSDKLogin(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.OnThirdPartSDKLogin(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int OnVersionCheck(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			self.OnVersionCheck();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PostError_s(IntPtr l) {
		try {
			System.String a1;
			// Static wrapper, so the first argument sits in slot 1 rather than slot 2.
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			// PostError returns a value, so this wrapper pushes two results where most static
			// wrappers push one.
			var ret=Sylania.Game.GameApp.PostError(a1,a2);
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
	static public int Quit_s(IntPtr l) {
		try {
			// Quit is static and returns nothing; the true is pushed after the call returns.
			Sylania.Game.GameApp.Quit();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReqCharge(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			// ReqCharge takes eight strings from slots 2 to 9, read in order.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.String a5;
			checkType(l,6,out a5);
			System.String a6;
			checkType(l,7,out a6);
			System.String a7;
			checkType(l,8,out a7);
			System.String a8;
			// All eight reads finish before the call, so a missing or non-string value in any of
			// slots 2 to 9 throws and ReqCharge never runs with a partial set.
			checkType(l,9,out a8);
			self.ReqCharge(a1,a2,a3,a4,a5,a6,a7,a8);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReqEvvorioUID(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			self.ReqEvvorioUID();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReqPlatformData(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			self.ReqPlatformData();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReqProductSkuDetails(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String[] a1;
			// checkArray converts the Lua value in slot 2 into a string array; an element that is
			// not a string throws before ReqProductSkuDetails is called.
			checkArray(l,2,out a1);
			self.ReqProductSkuDetails(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SDKLoginError(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// SDKLoginError is the setter side of getSDKLoginError above; both take or return
			// through the same GameApp object.
			self.SDKLoginError(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SDKLoginStep(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Pairs with getSDKLoginStep, which is exposed as a separate wrapper.
			self.SDKLoginStep(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SendNotifyTokenToSDKPlatform(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			// No arguments beyond the object in slot 1.
			self.SendNotifyTokenToSDKPlatform();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetAccountType(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			// Every Set wrapper from here to SetUdid follows this pattern: one string from slot 2,
			// passed on unchanged, with only true pushed back.
			checkType(l,2,out a1);
			self.SetAccountType(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetChannelID(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetChannelID(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetDeviceModel(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetDeviceModel(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetDeviceRam(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetDeviceRam(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetDeviceSys(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetDeviceSys(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetHaveForceUpdate(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			// The value is taken as a string, not a Lua boolean, even though IsHaveForceUpdate is
			// read back through its own getter.
			checkType(l,2,out a1);
			self.SetHaveForceUpdate(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetHaveHotFix(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// As with SetHaveForceUpdate, a string is expected; a Lua boolean in slot 2 fails the
			// string check and throws.
			self.SetHaveHotFix(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetHotfixVersion(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetHotfixVersion(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetOS(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetOS(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetPackageVersion(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetPackageVersion(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetPlatformData(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetPlatformData(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetSkuDetail(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// SetSkuDetail has no matching getter wrapper in this class.
			self.SetSkuDetail(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetUdid(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetUdid(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int switchTriAccount(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.Int32 a1;
			// Int32 argument, like bindThirAccount; a non-number in slot 2 throws before the call.
			checkType(l,2,out a1);
			self.switchTriAccount(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Update(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			// Exposes Update to Lua as an ordinary method; calling it here runs it in addition to
			// any other caller.
			self.Update();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UpdateAlert(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			self.UpdateAlert();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_UseSDKLogin(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_UseSDKLogin);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_UseSDKLogin(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.Boolean v;
			// A field assignment from Lua supplies the object in slot 1 and the new value in slot
			// 2; a non-boolean throws and the field keeps its old value.
			checkType(l,2,out v);
			self.m_UseSDKLogin=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_m_GlobalUIScale(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			pushValue(l,true);
			// The field is a float, and pushValue widens it to a Lua number.
			pushValue(l,self.m_GlobalUIScale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_m_GlobalUIScale(IntPtr l) {
		try {
			Sylania.Game.GameApp self=(Sylania.Game.GameApp)checkSelf(l);
			System.Single v;
			// The Lua number is read as System.Single, so values outside float range or precision
			// are narrowed on assignment.
			checkType(l,2,out v);
			self.m_GlobalUIScale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_account(IntPtr l) {
		try {
			pushValue(l,true);
			// account is a static field, so no checkSelf is needed and the value is shared by
			// every GameApp.
			pushValue(l,Sylania.Game.GameApp.account);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_account(IntPtr l) {
		try {
			System.String v;
			// The new value is still read from slot 2, although no object is checked in slot 1.
			checkType(l,2,out v);
			// Assigning from Lua replaces the static string for all C# readers as well.
			Sylania.Game.GameApp.account=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Opens, or creates, the table that will hold the members of the type under its full
		// dotted name.
		getTypeTable(l,"Sylania.Game.GameApp");
		addMember(l,bindThirAccount);
		addMember(l,CallJava);
		// The _s suffix is how SLua registration tells a static function from an instance method,
		// so renaming a wrapper changes how it is bound.
		addMember(l,GC_s);
		addMember(l,getAccountType);
		addMember(l,GetChannelID);
		addMember(l,GetDeviceModel);
		addMember(l,GetDeviceRam);
		addMember(l,GetDeviceSys);
		addMember(l,GetEvvorioUID);
		addMember(l,GetHotfixVersion);
		addMember(l,GetOS);
		addMember(l,GetPackageVersion);
		addMember(l,GetPlatform);
		addMember(l,GetPlatformData);
		addMember(l,getSDKLoginError);
		addMember(l,getSDKLoginStep);
		addMember(l,GetThirdPartUID);
		addMember(l,GetUdid);
		addMember(l,GetUserid);
		addMember(l,IOSHotfixLogout);
		addMember(l,IsEditor_s);
		addMember(l,IsHaveForceUpdate);
		addMember(l,IsHaveHotFix);
		addMember(l,IsSDKLogin_s);
		addMember(l,JumpToGoogleStore);
		addMember(l,LogEvent);
		addMember(l,LogEventFB);
		addMember(l,OnBindGuest);
		addMember(l,onChargeCancel);
		addMember(l,onChargeFail);
		addMember(l,onChargeSuccess);
		addMember(l,OnEvvorioLogin);
		addMember(l,OnEvvorioLoginFailed);
		addMember(l,OnEvvorioLogout);
		addMember(l,OnThirdPartSDKLogin);
		addMember(l,OnVersionCheck);
		addMember(l,PostError_s);
		addMember(l,Quit_s);
		addMember(l,ReqCharge);
		addMember(l,ReqEvvorioUID);
		addMember(l,ReqPlatformData);
		addMember(l,ReqProductSkuDetails);
		addMember(l,SDKLoginError);
		addMember(l,SDKLoginStep);
		addMember(l,SendNotifyTokenToSDKPlatform);
		addMember(l,SetAccountType);
		addMember(l,SetChannelID);
		addMember(l,SetDeviceModel);
		addMember(l,SetDeviceRam);
		addMember(l,SetDeviceSys);
		addMember(l,SetHaveForceUpdate);
		addMember(l,SetHaveHotFix);
		addMember(l,SetHotfixVersion);
		addMember(l,SetOS);
		addMember(l,SetPackageVersion);
		addMember(l,SetPlatformData);
		addMember(l,SetSkuDetail);
		addMember(l,SetUdid);
		addMember(l,switchTriAccount);
		addMember(l,Update);
		addMember(l,UpdateAlert);
		// Field binding takes a getter and a setter; true marks m_UseSDKLogin as an instance field
		// read through an object.
		addMember(l,"m_UseSDKLogin",get_m_UseSDKLogin,set_m_UseSDKLogin,true);
		// Same instance binding as m_UseSDKLogin, for the float field.
		addMember(l,"m_GlobalUIScale",get_m_GlobalUIScale,set_m_GlobalUIScale,true);
		// false marks account as static, matching get_account and set_account, which never call
		// checkSelf.
		addMember(l,"account",get_account,set_account,false);
		// Comes last, after every member is added, so the finished table becomes the metatable.
		// Passing Sylania.App as the base lets inherited members resolve through the parent type's
		// table.
		createTypeMetatable(l,null, typeof(Sylania.Game.GameApp),typeof(Sylania.App));
	}
}
