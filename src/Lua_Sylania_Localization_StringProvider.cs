/*
 * Exposes a localization string provider to Lua. Each static function reads its receiver from
 * stack slot 1 and its arguments from slot 2 onward, calls the matching C# member, then pushes
 * true followed by any result. The count each function returns is the number of values it leaves
 * on the Lua stack, so that count includes the leading true. reg builds the type table that binds
 * the Lua-visible names to these functions. Exceptions are caught and passed to error, so they are
 * reported to Lua instead of escaping the native callback.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Localization_StringProvider : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to native Lua code as a callback under
	/// ahead-of-time compilation. Preserve keeps Unity's code stripping from removing it, since it
	/// is reached only through registration.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddLanguage(IntPtr l) {
		try {
			Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			var ret=self.AddLanguage(a1);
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
	static public int Clear(IntPtr l) {
		try {
			Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FindString(IntPtr l) {
		try {
			// argc counts the receiver too, so 2 means one string argument and 3 means two. Any
			// other count falls through to the false-plus-message result.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==2){
				Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				var ret=self.FindString(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				var ret=self.FindString(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// An unmatched argument count is not thrown. false and a message come back as two
			// ordinary return values, unlike the catch path, which goes through error.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function FindString to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadString(IntPtr l) {
		try {
			// Same dispatch as FindString, shifted by one: 3 stack values select the two-string
			// overload and 4 select the three-string one.
			int argc = LuaDLL.lua_gettop(l);
			if(argc==3){
				Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				var ret=self.LoadString(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==4){
				Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
				System.String a1;
				checkType(l,2,out a1);
				System.String a2;
				checkType(l,3,out a2);
				System.String a3;
				checkType(l,4,out a3);
				var ret=self.LoadString(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function LoadString to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_seperator(IntPtr l) {
		try {
			Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.seperator);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_seperator(IntPtr l) {
		try {
			Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
			System.Char v;
			checkType(l,2,out v);
			// A setter pushes only the status flag, so a Lua assignment gets no value back.
			self.seperator=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_language(IntPtr l) {
		try {
			Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.language);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_language(IntPtr l) {
		try {
			Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.language=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_LocalizationChanged(IntPtr l) {
		try {
			Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.LocalizationChanged);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_LocalizationChanged(IntPtr l) {
		try {
			Sylania.Localization.StringProvider self=(Sylania.Localization.StringProvider)checkSelf(l);
			System.Action<Sylania.Localization.StringProvider> v;
			// checkDelegate reports how the Lua side supplied the handler. 0 replaces every
			// current handler, 1 adds one and 2 removes one. Any other value leaves the field
			// unchanged but still returns success.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.LocalizationChanged=v;
			else if(op==1) self.LocalizationChanged+=v;
			else if(op==2) self.LocalizationChanged-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Opens the Lua table named after the C# type. Each addMember call below adds to it before
		// createTypeMetatable finishes it.
		getTypeTable(l,"Sylania.Localization.StringProvider");
		addMember(l,AddLanguage);
		addMember(l,Clear);
		addMember(l,FindString);
		addMember(l,LoadString);
		// Each property is registered with a getter and setter pair. The trailing true marks it as
		// an instance member, used through an object rather than the type table.
		addMember(l,"seperator",get_seperator,set_seperator,true);
		addMember(l,"language",get_language,set_language,true);
		addMember(l,"LocalizationChanged",get_LocalizationChanged,set_LocalizationChanged,true);
		// Passing null as the constructor means this binding offers no way to create a
		// StringProvider from Lua.
		createTypeMetatable(l,null, typeof(Sylania.Localization.StringProvider));
	}
}
