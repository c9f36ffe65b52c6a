/*
 * Gives Lua access to InfiniteScrollExt. Init and OnScroll are method wrappers, and InitByUser and
 * _treshold are read-write instance fields. Each wrapper takes the instance from slot 1 and
 * converts the following slots to the C# types. It then pushes true first, so Lua gets a success
 * flag ahead of any value. reg must run before scripts use the type, since it builds the table and
 * the MonoBehaviour-parented metatable these wrappers are reached through.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_UI_Extensions_InfiniteScrollExt : LuaObject
{
    [Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l,"UnityEngine.UI.Extensions.InfiniteScrollExt");
        addMember(l, Init);
        addMember(l, OnScroll);
        addMember(l, "InitByUser", get_InitByUser, set_InitByUser, true);
        addMember(l, "_treshold", get__treshold, set__treshold, true);
        createTypeMetatable(l, null, typeof(UnityEngine.UI.Extensions.InfiniteScrollExt), typeof(UnityEngine.MonoBehaviour));
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int Init(IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollExt self=(UnityEngine.UI.Extensions.InfiniteScrollExt)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Action<UnityEngine.Transform,System.Int32> a2;
            // Slot 3 must be a Lua function. checkDelegate wraps it as an Action taking a
            // Transform and an Int32, which Init receives along with the Int32 from slot 2.
            checkDelegate(l,3,out a2);
            self.Init(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int OnScroll(IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollExt self=(UnityEngine.UI.Extensions.InfiniteScrollExt)checkSelf(l);
            UnityEngine.Vector2 a1;
            // The Lua value in slot 2 is converted to a Vector2 before OnScroll is called. A value
            // that does not convert throws and is reported through error.
            checkType(l,2,out a1);
            self.OnScroll(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int get_InitByUser(IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollExt self=(UnityEngine.UI.Extensions.InfiniteScrollExt)checkSelf(l);
            pushValue(l,true);
            // Lua gets true, then the current InitByUser flag as the second result.
            pushValue(l,self.InitByUser);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int set_InitByUser(IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollExt self=(UnityEngine.UI.Extensions.InfiniteScrollExt)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.InitByUser=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int get__treshold(IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollExt self=(UnityEngine.UI.Extensions.InfiniteScrollExt)checkSelf(l);
            pushValue(l,true);
            // The member is registered as "_treshold" in reg, so Lua scripts must use that exact
            // spelling.
            pushValue(l,self._treshold);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int set__treshold(IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollExt self=(UnityEngine.UI.Extensions.InfiniteScrollExt)checkSelf(l);
            System.Single v;
            // _treshold is a Single, so the Lua number is narrowed to a float before it is stored.
            checkType(l,2,out v);
            self._treshold=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
}
