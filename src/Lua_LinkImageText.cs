/*
 * Binds the UnityEngine.UI.Text subclass LinkImageText to Lua with three methods, a static
 * delegate funLoadSprite that Lua can only assign, and the instance member onHrefClick with both
 * accessors. Wrappers that need the component cast Lua argument 1 to it, push true on success and
 * pass exceptions to error.
 */
using System;
using SLua;
using UnityEngine.Scripting;
using UnityEngine.EventSystems;

[UnityEngine.Scripting.Preserve]
public class Lua_LinkImageText : LuaObject {
	public Lua_LinkImageText() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetClickEvent(IntPtr l) {
		try {
			LinkImageText self=(LinkImageText)checkSelf(l);
			System.Action<string> a1;
			checkDelegate(l,2,out a1);
			self.SetClickEvent(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetVerticesDirty(IntPtr l) {
		try {
			LinkImageText self=(LinkImageText)checkSelf(l);
			self.SetVerticesDirty();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int OnPointerClick(IntPtr l) {
		try {
			LinkImageText self=(LinkImageText)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnPointerClick(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_funLoadSprite(IntPtr l) {
		try {
			// No self is read: funLoadSprite is static, so one delegate is shared by every
			// LinkImageText.
			System.Func<System.String,UnityEngine.Sprite> v;
			// checkDelegate also returns an operation code: 0 replaces funLoadSprite, 1 adds v and
			// 2 removes v; any other code changes nothing yet still reports success.
			int op=checkDelegate(l,2,out v);
			if(op==0) LinkImageText.funLoadSprite=v;
			else if(op==1) LinkImageText.funLoadSprite+=v;
			else if(op==2) LinkImageText.funLoadSprite-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_onHrefClick(IntPtr l) {
		try {
			LinkImageText self=(LinkImageText)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onHrefClick);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int set_onHrefClick(IntPtr l) {
		try {
			LinkImageText self=(LinkImageText)checkSelf(l);
			LinkImageText.HrefClickEvent v;
			checkType(l,2,out v);
			// LinkImageText is a class, so assigning through self changes the component directly
			// and no setBack is needed.
			self.onHrefClick=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static LuaCSFunction get_onHrefClick_s=new LuaCSFunction(get_onHrefClick);
	static LuaCSFunction set_onHrefClick_s=new LuaCSFunction(set_onHrefClick);
	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"LinkImageText");
		addMember(l,SetClickEvent);
		addMember(l,SetVerticesDirty);
		addMember(l,OnPointerClick);
		// The null getter makes funLoadSprite write-only from Lua, and false registers it on the
		// type, matching the static field.
		addMember(l,"funLoadSprite",null,set_funLoadSprite,false);
		addMember(l,"onHrefClick",get_onHrefClick_s,set_onHrefClick_s,true);
		// No constructor is passed, so Lua cannot create LinkImageText through a call and works
		// only with existing components.
		createTypeMetatable(l,null, typeof(LinkImageText),typeof(UnityEngine.UI.Text));
	}
}
