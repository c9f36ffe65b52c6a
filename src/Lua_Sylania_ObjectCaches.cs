using System;
using SLua;
using Sylania;

#if UNITY_EDITOR
#endif


[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_ObjectCaches : LuaObject {
    public Lua_Sylania_ObjectCaches() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CreateCache_s(IntPtr l) {
		try{
				int o;
				o=Sylania.ObjectCaches.CreateCache();
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DestroyCache_s(IntPtr l) {
		try{
				int a1;
				checkType(l,1,out a1);
				bool o;
				o=Sylania.ObjectCaches.DestroyCache(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddSharedObject_s(IntPtr l) {
		try{
				System.Object a1;
				checkType<System.Object>(l,1,out a1);
				int o;
				o=Sylania.ObjectCaches.AddSharedObject(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddObject_s(IntPtr l) {
		try{
				int a1;
				checkType(l,1,out a1);
				System.Object a2;
				checkType<System.Object>(l,2,out a2);
				System.Object o;
				o=Sylania.ObjectCaches.AddObject(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveSharedObject_s(IntPtr l) {
		try{
				int a1;
				checkType(l,1,out a1);
				bool o;
				o=Sylania.ObjectCaches.RemoveSharedObject(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveObject_s(IntPtr l) {
		try{
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				bool o;
				o=Sylania.ObjectCaches.RemoveObject(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSharedObject_s(IntPtr l) {
		try{
				int a1;
				checkType(l,1,out a1);
				System.Object o;
				o=Sylania.ObjectCaches.GetSharedObject(a1);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetObject_s(IntPtr l) {
		try{
				int a1;
				checkType(l,1,out a1);
				int a2;
				checkType(l,2,out a2);
				System.Object o;
				o=Sylania.ObjectCaches.GetObject(a1,a2);
				pushValue(l,true);
				pushValue(l,o);
				return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}



	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.ObjectCaches");
		addMember(l,CreateCache_s);
		addMember(l,DestroyCache_s);
		addMember(l,AddSharedObject_s);
		addMember(l,AddObject_s);
		addMember(l,RemoveSharedObject_s);
		addMember(l,RemoveObject_s);
		addMember(l,GetSharedObject_s);
		addMember(l,GetObject_s);
		createTypeMetatable(l,null, typeof(Sylania.ObjectCaches));
	}
}
