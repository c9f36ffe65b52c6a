using System;
using SLua;
using Sylania.UI;

#if UNITY_EDITOR
#endif


[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_UI_HoverHandler : LuaObject {
    public Lua_Sylania_UI_HoverHandler() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetEnterListener(IntPtr l) {
		try{
				Sylania.UI.HoverHandler self=(Sylania.UI.HoverHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.SetEnterListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetExitListener(IntPtr l) {
		try{
				Sylania.UI.HoverHandler self=(Sylania.UI.HoverHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.SetExitListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddEnterListener(IntPtr l) {
		try{
				Sylania.UI.HoverHandler self=(Sylania.UI.HoverHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.AddEnterListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddExitListener(IntPtr l) {
		try{
				Sylania.UI.HoverHandler self=(Sylania.UI.HoverHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.AddExitListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearEnterListener(IntPtr l) {
		try{
				Sylania.UI.HoverHandler self=(Sylania.UI.HoverHandler)checkSelf(l);
				self.ClearEnterListener();
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearExitListener(IntPtr l) {
		try{
				Sylania.UI.HoverHandler self=(Sylania.UI.HoverHandler)checkSelf(l);
				self.ClearExitListener();
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}



	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.UI.HoverHandler");
		addMember(l,SetEnterListener);
		addMember(l,SetExitListener);
		addMember(l,AddEnterListener);
		addMember(l,AddExitListener);
		addMember(l,ClearEnterListener);
		addMember(l,ClearExitListener);
		createTypeMetatable(l,null, typeof(Sylania.UI.HoverHandler),typeof(UnityEngine.MonoBehaviour));
	}
}
