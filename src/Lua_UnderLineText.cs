/*
 * Binds UnderLineText to Lua so scripts can set its text with a callback and build its link. Both
 * wrappers read the instance from slot 1 and push true on success.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnderLineText : LuaObject
{
    [Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l,"UnderLineText");
        addMember(l, SetText);
        addMember(l, CreateLink);
        createTypeMetatable(l, null, typeof(UnderLineText), typeof(UnityEngine.MonoBehaviour));
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int SetText(IntPtr l) {
        try {
            UnderLineText self=(UnderLineText)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Action a2;
            // checkDelegate turns the Lua function in slot 3 into a System.Action, so SetText can
            // call back into Lua code.
            checkDelegate(l,3,out a2);
            self.SetText(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int CreateLink(IntPtr l) {
        try {
            UnderLineText self=(UnderLineText)checkSelf(l);
            self.CreateLink();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
}
