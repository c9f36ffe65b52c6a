using System;
using SLua;
using Sylania;

#if UNITY_EDITOR
#endif


[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Serializer : LuaObject {
    public Lua_Sylania_Serializer() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Serialize(IntPtr l) {
		try{
				Sylania.Serializer self=(Sylania.Serializer)checkSelf(l);
				System.Object a1;
				checkType<System.Object>(l,2,out a1);
				System.Byte[] o;
				o=self.Serialize(a1);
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
	static public int Deserialize(IntPtr l) {
		try{
				Sylania.Serializer self=(Sylania.Serializer)checkSelf(l);
				System.Byte[] a1;
				checkArray(l,2,out a1);
				System.Object o;
				o=self.Deserialize(a1);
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
		getTypeTable(l,"Sylania.Serializer");
		addMember(l,Serialize);
		addMember(l,Deserialize);
		createTypeMetatable(l,null, typeof(Sylania.Serializer));
	}
}
