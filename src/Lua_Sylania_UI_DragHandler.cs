using System;
using SLua;
using Sylania.UI;

#if UNITY_EDITOR
#endif


[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_UI_DragHandler : LuaObject {
    public Lua_Sylania_UI_DragHandler() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetBeginListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.SetBeginListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetDragListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.SetDragListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetEndListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.SetEndListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddBeginListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.AddBeginListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddDragListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.AddDragListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddEndListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				System.Action<UnityEngine.EventSystems.PointerEventData> a1;
				checkDelegate(l,2,out a1);
				self.AddEndListener(a1);
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearBeginListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				self.ClearBeginListener();
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearDragListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				self.ClearDragListener();
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ClearEndListener(IntPtr l) {
		try{
				Sylania.UI.DragHandler self=(Sylania.UI.DragHandler)checkSelf(l);
				self.ClearEndListener();
				pushValue(l,true);
				return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}



	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.UI.DragHandler");
		addMember(l,SetBeginListener);
		addMember(l,SetDragListener);
		addMember(l,SetEndListener);
		addMember(l,AddBeginListener);
		addMember(l,AddDragListener);
		addMember(l,AddEndListener);
		addMember(l,ClearBeginListener);
		addMember(l,ClearDragListener);
		addMember(l,ClearEndListener);
		createTypeMetatable(l,null, typeof(Sylania.UI.DragHandler),typeof(UnityEngine.MonoBehaviour));
	}
}
