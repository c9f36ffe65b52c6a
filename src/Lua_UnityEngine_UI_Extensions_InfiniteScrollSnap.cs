/// <summary>
/// Exposes an InfiniteScrollSnap component to Lua scripts by turning each Lua call into a direct
/// call on the component, or into a read or write of one of its fields. Every wrapper follows the
/// same stack protocol: it reads the component from stack slot 1 and any arguments from later
/// slots, pushes true to signal success, then pushes any result. The number it returns is how many
/// values were pushed, so Lua receives either just the flag or the flag followed by one value.
/// Exceptions are caught and passed to error. The reg method must run once during binding setup so
/// that Lua can find these wrappers under the component's full type name.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_UI_Extensions_InfiniteScrollSnap : SLua.LuaObject {
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateListItemsSize(System.IntPtr l) {
        // The try block covers the self lookup as well as the call, so a bad receiver in slot 1 is
        // routed through error just like a failure inside the component method.
        try {
            // checkSelf reads slot 1, which holds the receiver when Lua calls the method with
            // colon syntax; the cast assumes the object there is an InfiniteScrollSnap.
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            self.UpdateListItemsSize();
            // The success flag is pushed only after the component call returns, so a throwing call
            // never leaves a stray true on the stack before error runs.
            pushValue(l,true);
            // Returning 1 hands Lua only the success flag, because UpdateListItemsSize is void.
            return 1;
        }
        catch(System.Exception e) {
            // The value returned by error becomes the result count for the failed call, in place
            // of the normal 1 or 2.
            return error(l,e);
        }
    }
    /// <summary>
    /// Uses the same void-call pattern as UpdateListItemsSize, with UpdateListItemPositions as the
    /// target.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateListItemPositions(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            self.UpdateListItemPositions();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// ResetPage takes no arguments, so only slot 1 is read before the call.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ResetPage(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            self.ResetPage();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// NextScreen and PreviousScreen below differ only in which paging method they invoke on the
    /// component.
    /// </summary>
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int NextScreen(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            self.NextScreen();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int PreviousScreen(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            self.PreviousScreen();
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int CurrentPage(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            // The page index is read before anything is pushed, so if CurrentPage throws, the
            // stack holds no partial results.
            System.Int32 ret=self.CurrentPage();
            pushValue(l,true);
            pushValue(l,ret);
            // Returning 2 gives Lua the true flag first and the page number second, so a script
            // doing ok, page = obj:CurrentPage() gets both values.
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ChangePage(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            System.Int32 a1;
            // Slot 2 is the first Lua argument after the receiver; for obj:ChangePage(3, true), a1
            // becomes 3 and a2 becomes true.
            checkType(l,2,out a1);
            System.Boolean a2;
            // Slot 3 must hold a boolean; checkType reading the wrong type ends up in the catch
            // block, and the component is never touched.
            checkType(l,3,out a2);
            // The arguments are passed in stack order, so swapping them in Lua leads to a type
            // check failure rather than a silent mix-up.
            self.ChangePage(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetClickCD(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            // Like CurrentPage, this wrapper returns two values: the flag and the boolean from
            // GetClickCD.
            System.Boolean ret=self.GetClickCD();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetClickCD(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            System.Boolean a1;
            // The single boolean argument comes from slot 2 and is forwarded unchanged to
            // SetClickCD.
            checkType(l,2,out a1);
            self.SetClickCD(a1);
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_direction(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            pushValue(l,true);
            // The enum is pushed as its integer value through the cast, so Lua sees a number
            // rather than a name.
            pushEnum(l,(int)self.direction);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_direction(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            UnityEngine.UI.Extensions.InfiniteScrollSnap.ScrollDirection v;
            // checkEnum reads slot 2 back into ScrollDirection, which mirrors the integer form
            // that get_direction produces.
            checkEnum(l,2,out v);
            self.direction=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_nextButton(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            pushValue(l,true);
            // The Button reference is pushed as-is, whether or not one is assigned on the
            // component.
            pushValue(l,self.nextButton);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_nextButton(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            // checkType reads slot 2 as a UnityEngine.UI.Button, and the result is assigned
            // without any further check.
            UnityEngine.UI.Button v; checkType(l,2,out v);
            self.nextButton=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_prevButton(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.prevButton);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_prevButton(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            // Mirrors set_nextButton but stores the value in prevButton.
            UnityEngine.UI.Button v; checkType(l,2,out v);
            self.prevButton=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_itemsVisibleAtOnce(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.itemsVisibleAtOnce);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_itemsVisibleAtOnce(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            // The integer is stored directly; this binding applies no range check, so zero or
            // negative counts reach the component as given.
            System.Int32 v; checkType(l,2,out v);
            self.itemsVisibleAtOnce=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_autoLayoutItems(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.autoLayoutItems);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_autoLayoutItems(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            // The flag is written straight to the field; this setter calls no layout method, so
            // any relayout depends on the component itself.
            System.Boolean v; checkType(l,2,out v);
            self.autoLayoutItems=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_linkScrolrectScrollSensitivity(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.linkScrolrectScrollSensitivity);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_linkScrolrectScrollSensitivity(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            // The field name linkScrolrectScrollSensitivity is used exactly as the component
            // declares it, and reg registers it under that same string for Lua.
            System.Boolean v; checkType(l,2,out v);
            self.linkScrolrectScrollSensitivity=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_speed(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.speed);
            return 2;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_speed(System.IntPtr l) {
        try {
            UnityEngine.UI.Extensions.InfiniteScrollSnap self=(UnityEngine.UI.Extensions.InfiniteScrollSnap)checkSelf(l);
            // The Lua number in slot 2 is read as a Single, so a value such as 0.5 arrives as
            // 0.5f.
            System.Single v; checkType(l,2,out v);
            // The value is assigned as given, including zero or a negative number.
            self.speed=v;
            pushValue(l,true);
            return 1;
        }
        catch(System.Exception e) {
            return error(l,e);
        }
    }
    [UnityEngine.Scripting.Preserve]
    static public void reg(System.IntPtr l) {
        // getTypeTable opens the table for this full type name, and the addMember calls that
        // follow register into it until createTypeMetatable runs.
        getTypeTable(l,"UnityEngine.UI.Extensions.InfiniteScrollSnap");
        // The nine method wrappers are registered under their own C# names, so Lua calls them by
        // those names.
        addMember(l,UpdateListItemsSize);
        addMember(l,UpdateListItemPositions);
        addMember(l,ResetPage);
        addMember(l,NextScreen);
        addMember(l,PreviousScreen);
        addMember(l,CurrentPage);
        addMember(l,ChangePage);
        addMember(l,GetClickCD);
        addMember(l,SetClickCD);
        // Each property pairs a getter and a setter under one Lua-visible name, and all seven pass
        // true as the last argument.
        addMember(l,"direction",get_direction,set_direction,true);
        addMember(l,"nextButton",get_nextButton,set_nextButton,true);
        addMember(l,"prevButton",get_prevButton,set_prevButton,true);
        addMember(l,"itemsVisibleAtOnce",get_itemsVisibleAtOnce,set_itemsVisibleAtOnce,true);
        addMember(l,"autoLayoutItems",get_autoLayoutItems,set_autoLayoutItems,true);
        addMember(l,"linkScrolrectScrollSensitivity",get_linkScrolrectScrollSensitivity,set_linkScrolrectScrollSensitivity,true);
        addMember(l,"speed",get_speed,set_speed,true);
        // Naming MonoBehaviour as the base type links this table to the binding for that type, and
        // the null argument means no constructor function is supplied.
        createTypeMetatable(l,null, typeof(UnityEngine.UI.Extensions.InfiniteScrollSnap),typeof(UnityEngine.MonoBehaviour));
    }
}
