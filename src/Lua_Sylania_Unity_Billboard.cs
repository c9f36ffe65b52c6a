/*
 * Binds Sylania.Unity.Billboard for Lua. reg registers one instance method, three static methods
 * and three read-write fields, each backed by a wrapper below that is held in a static delegate
 * field. Instance wrappers take the component from stack index 1 and any new value from index 2,
 * while the static wrappers read nothing from the stack and only call the static method. Getters
 * push a success flag and the field value and return 2, whereas setters and methods push just the
 * flag and return 1.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using Lua = SLua.LuaSvr;

[Preserve]
public class Lua_Sylania_Unity_Billboard : LuaObject
{
    /// <summary>
    /// These fields keep each wrapper delegate alive for native calls, and they are the exact
    /// instances passed to addMember in reg.
    /// </summary>
    static LuaCSFunction forceUpdateFunction=new LuaCSFunction(ForceUpdate);
    static LuaCSFunction staticUpdateFunction=new LuaCSFunction(StaticUpdate_s);
    static LuaCSFunction onceUpdateFunction=new LuaCSFunction(OnceUpdate_s);
    static LuaCSFunction continueUpdateFunction=new LuaCSFunction(ContinueUpdate_s);
    static LuaCSFunction getTargetFunction=new LuaCSFunction(get_target);
    static LuaCSFunction setTargetFunction=new LuaCSFunction(set_target);
    static LuaCSFunction getOnceFunction=new LuaCSFunction(get_m_bOnce);
    static LuaCSFunction setOnceFunction=new LuaCSFunction(set_m_bOnce);
    static LuaCSFunction getFixedRotFunction=new LuaCSFunction(get_m_FixedRot);
    static LuaCSFunction setFixedRotFunction=new LuaCSFunction(set_m_FixedRot);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ForceUpdate(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard self=(Sylania.Unity.Billboard)checkSelf(l);
            self.ForceUpdate();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int StaticUpdate_s(IntPtr l)
    {
        try
        {
            // There is no checkSelf here because the static method needs no receiver, so any
            // arguments Lua passes are never read.
            Sylania.Unity.Billboard.StaticUpdate();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int OnceUpdate_s(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard.OnceUpdate();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int ContinueUpdate_s(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard.ContinueUpdate();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_target(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard self=(Sylania.Unity.Billboard)checkSelf(l);
            // The value follows the success flag, which is why this getter returns 2 rather than
            // 1.
            pushValue(l,true);
            pushValue(l,self.target);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_target(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard self=(Sylania.Unity.Billboard)checkSelf(l);
            UnityEngine.Transform v;
            // checkType reads a Transform from index 2, which is the right-hand side of an
            // assignment such as billboard.target = someTransform.
            checkType(l,2,out v);
            self.target=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_m_bOnce(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard self=(Sylania.Unity.Billboard)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_bOnce);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_m_bOnce(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard self=(Sylania.Unity.Billboard)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.m_bOnce=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_m_FixedRot(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard self=(Sylania.Unity.Billboard)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_FixedRot);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_m_FixedRot(IntPtr l)
    {
        try
        {
            Sylania.Unity.Billboard self=(Sylania.Unity.Billboard)checkSelf(l);
            UnityEngine.Quaternion v;
            // Quaternion is a value type, so m_FixedRot receives its own copy. Changing the Lua
            // value later takes another assignment to reach the component.
            checkType(l,2,out v);
            self.m_FixedRot=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Unity.Billboard");
		addMember(l,forceUpdateFunction);
		// The _s suffix on StaticUpdate_s, OnceUpdate_s and ContinueUpdate_s marks them for SLua's
		// name-based addMember as static functions, exposed under the names without the suffix.
		addMember(l,staticUpdateFunction);
		addMember(l,onceUpdateFunction);
		addMember(l,continueUpdateFunction);
		// The named form registers a property with a getter and a setter, and the final true marks
		// it as an instance member that is read and written through a Billboard object.
		addMember(l,"target",getTargetFunction,setTargetFunction,true);
		addMember(l,"m_bOnce",getOnceFunction,setOnceFunction,true);
		addMember(l,"m_FixedRot",getFixedRotFunction,setFixedRotFunction,true);
		// createTypeMetatable runs last, after the table holds every member, and names
		// MonoBehaviour as the base type for inherited lookups.
		createTypeMetatable(l,null, typeof(Sylania.Unity.Billboard),typeof(UnityEngine.MonoBehaviour));
	}
}
