using System;
using SLua;
using Sylania.UI;

#if UNITY_EDITOR
#endif


[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_UI_DropHandler : LuaObject {
    public Lua_Sylania_UI_DropHandler() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddDropListener(IntPtr l) {
		try{
				Sylania.UI.DropHandler self=(Sylania.UI.DropHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.AddDropListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetDropListener(IntPtr l) {
		try{
				Sylania.UI.DropHandler self=(Sylania.UI.DropHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.SetDropListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearDropListener(IntPtr l) {
		try{
				Sylania.UI.DropHandler self=(Sylania.UI.DropHandler)checkSelf(l);
				self.ClearDropListener();
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}



	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.UI.DropHandler");
		addMember(l,AddDropListener);
		addMember(l,SetDropListener);
		addMember(l,ClearDropListener);
		createTypeMetatable(l,null, typeof(Sylania.UI.DropHandler),typeof(UnityEngine.MonoBehaviour));
	}
}
