/*
 * Exposes Sylania.UI.PointerHandler to Lua through SLua. reg builds the type's Lua table from the
 * thirteen static delegate fields, and each delegate points at one wrapper method below. Every
 * wrapper reads the component from Lua stack index 1 with checkSelf and converts any argument from
 * index 2. It then forwards the call to the component and pushes true as a success flag before
 * returning how many values it pushed. The up, down, click and double-click listeners each come in
 * set, add and clear forms, and a single float setter covers click duration. Any exception becomes
 * a Lua-side error result through error(l,e).
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using Lua = SLua.LuaSvr;

[Preserve]
public class Lua_Sylania_UI_PointerHandler : LuaObject
{
    /// <summary>
    /// Each wrapper is held in a static LuaCSFunction field so the delegate handed to native Lua
    /// stays reachable and is not collected while Lua can still call it. reg registers these same
    /// instances.
    /// </summary>
    static LuaCSFunction setUpListenerFunction=new LuaCSFunction(SetUpListener);
    static LuaCSFunction setDownListenerFunction=new LuaCSFunction(SetDownListener);
    static LuaCSFunction setClickListenerFunction=new LuaCSFunction(SetClickListener);
    static LuaCSFunction setDoubleClickListenerFunction=new LuaCSFunction(SetDoubleClickListener);
    static LuaCSFunction addUpListenerFunction=new LuaCSFunction(AddUpListener);
    static LuaCSFunction addDownListenerFunction=new LuaCSFunction(AddDownListener);
    static LuaCSFunction addClickListenerFunction=new LuaCSFunction(AddClickListener);
    static LuaCSFunction addDoubleClickListenerFunction=new LuaCSFunction(AddDoubleClickListener);
    static LuaCSFunction clearUpListenerFunction=new LuaCSFunction(ClearUpListener);
    static LuaCSFunction clearDownListenerFunction=new LuaCSFunction(ClearDownListener);
    static LuaCSFunction clearClickListenerFunction=new LuaCSFunction(ClearClickListener);
    static LuaCSFunction clearDoubleClickListenerFunction=new LuaCSFunction(ClearDoubleClickListener);
    static LuaCSFunction setClickDurationFunction=new LuaCSFunction(SetClickDuration);

    /// <summary>
    /// MonoPInvokeCallback lets native code call this static method on ahead-of-time platforms such
    /// as IL2CPP, and Preserve keeps it from being stripped. The same pair sits on every wrapper
    /// below.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetUpListener(IntPtr l)
    {
        try
        {
            // checkSelf reads the PointerHandler from stack index 1, which holds the receiver when
            // Lua calls the method with colon syntax. That is why the listener argument is read
            // from index 2.
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Action<UnityEngine.EventSystems.PointerEventData> a1;
            // checkDelegate turns the Lua value at index 2 into an Action<PointerEventData>. A Lua
            // function such as function(eventData) ... end then receives the pointer event data
            // each time the handler invokes it.
            checkDelegate(l,2,out a1);
            self.SetUpListener(a1);
            // The pushed true is the success flag every wrapper puts first. Returning 1 tells Lua
            // that only that one value was pushed, since the C# method returns nothing.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            // error converts the exception into the Lua-side failure result instead of letting it
            // unwind across the native boundary.
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int SetDownListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Action<UnityEngine.EventSystems.PointerEventData> a1;
            checkDelegate(l,2,out a1);
            self.SetDownListener(a1);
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
    static public int SetClickListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Action<UnityEngine.EventSystems.PointerEventData> a1;
            checkDelegate(l,2,out a1);
            self.SetClickListener(a1);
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
    static public int SetDoubleClickListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Action<UnityEngine.EventSystems.PointerEventData> a1;
            checkDelegate(l,2,out a1);
            self.SetDoubleClickListener(a1);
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
    static public int AddUpListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Action<UnityEngine.EventSystems.PointerEventData> a1;
            checkDelegate(l,2,out a1);
            // The Add wrappers handle their argument exactly like the Set wrappers and differ only
            // in which PointerHandler method they forward to.
            self.AddUpListener(a1);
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
    static public int AddDownListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Action<UnityEngine.EventSystems.PointerEventData> a1;
            checkDelegate(l,2,out a1);
            self.AddDownListener(a1);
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
    static public int AddClickListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Action<UnityEngine.EventSystems.PointerEventData> a1;
            checkDelegate(l,2,out a1);
            self.AddClickListener(a1);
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
    static public int AddDoubleClickListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Action<UnityEngine.EventSystems.PointerEventData> a1;
            checkDelegate(l,2,out a1);
            self.AddDoubleClickListener(a1);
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
    static public int ClearUpListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            // The Clear wrappers read nothing beyond self, so any extra Lua arguments are ignored.
            self.ClearUpListener();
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
    static public int ClearDownListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            self.ClearDownListener();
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
    static public int ClearClickListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            self.ClearClickListener();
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
    static public int ClearDoubleClickListener(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            self.ClearDoubleClickListener();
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
    static public int SetClickDuration(IntPtr l)
    {
        try
        {
            Sylania.UI.PointerHandler self=(Sylania.UI.PointerHandler)checkSelf(l);
            System.Single a1;
            // checkType reads index 2 as a Single, narrowing the Lua number to a float before it
            // reaches SetClickDuration.
            checkType(l,2,out a1);
            self.SetClickDuration(a1);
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
		// getTypeTable opens the table for the full name Sylania.UI.PointerHandler. The addMember
		// calls below fill it and createTypeMetatable finishes it, so they must run in this order.
		getTypeTable(l,"Sylania.UI.PointerHandler");
		// addMember without a name registers each function under its C# method name, so Lua uses
		// the same spelling, for example handler:SetUpListener(fn).
		addMember(l,setUpListenerFunction);
		addMember(l,setDownListenerFunction);
		addMember(l,setClickListenerFunction);
		addMember(l,setDoubleClickListenerFunction);
		addMember(l,addUpListenerFunction);
		addMember(l,addDownListenerFunction);
		addMember(l,addClickListenerFunction);
		addMember(l,addDoubleClickListenerFunction);
		addMember(l,clearUpListenerFunction);
		addMember(l,clearDownListenerFunction);
		addMember(l,clearClickListenerFunction);
		addMember(l,clearDoubleClickListenerFunction);
		addMember(l,setClickDurationFunction);
		// Passing MonoBehaviour as the base type links this metatable to the MonoBehaviour
		// binding, so members not registered here are looked up there.
		createTypeMetatable(l,null, typeof(Sylania.UI.PointerHandler),typeof(UnityEngine.MonoBehaviour));
	}
}
