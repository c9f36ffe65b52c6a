/*
 * Lets Lua scripts read and replace six object references held by a ShipBattleLevelManager, four
 * typed as Transform and two as Animator. Every getter pushes true and then the field, and returns
 * 2. Every setter reads slot 2 as the field's type, assigns it, pushes true and returns 1.
 * Exceptions, such as a self object of the wrong type, become Lua errors through error(l, e). reg
 * puts all six getter and setter pairs into one type table whose base type is LevelManager.
 */
using System;
using SLua;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_ShipBattleLevelManager : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_root0(IntPtr l)
    {
        try
        {
            // Because of the cast, the getter works only on a ShipBattleLevelManager; any other
            // object in slot 1 throws inside the try and is reported through error.
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            pushValue(l, true);
            // The Transform is pushed after the flag, so Lua reads the pair (true, root0).
            pushValue(l, self.root0);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_root0(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            Transform value;
            // The field is assigned only after checkType<Transform> returns, so an exception there
            // leaves root0 as it was.
            checkType<Transform>(l, 2, out value);
            self.root0 = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_root1(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.root1);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_root1(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            Transform value;
            checkType<Transform>(l, 2, out value);
            // Assigning root1 touches only that field; root0 and both cannon fields are unchanged.
            self.root1 = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_cannon0(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.cannon0);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_cannon0(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            Transform value;
            checkType<Transform>(l, 2, out value);
            // Same steps as the root setters, writing cannon0 instead.
            self.cannon0 = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_cannon1(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.cannon1);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_cannon1(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            Transform value;
            checkType<Transform>(l, 2, out value);
            self.cannon1 = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_ship(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            pushValue(l, true);
            // ship holds an Animator rather than a Transform, and that Animator is what Lua
            // receives after the flag.
            pushValue(l, self.ship);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_ship(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            Animator value;
            // The ship and defenceWall setters read slot 2 with checkType<Animator>, not the
            // Transform form used by the four fields above.
            checkType<Animator>(l, 2, out value);
            self.ship = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_defenceWall(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.defenceWall);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_defenceWall(IntPtr l)
    {
        try
        {
            ShipBattleLevelManager self = (ShipBattleLevelManager)checkSelf(l);
            Animator value;
            checkType<Animator>(l, 2, out value);
            self.defenceWall = value;
            pushValue(l, true);
            // Returns 1 because the flag is the only value pushed.
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        // getTypeTable opens the ShipBattleLevelManager table that the following addMember calls
        // fill.
        getTypeTable(l, "ShipBattleLevelManager");
        // Each field name is bound to its getter and setter, so accessing that field on the object
        // in Lua runs the matching function above.
        addMember(l, "root0", get_root0, set_root0, true);
        addMember(l, "root1", get_root1, set_root1, true);
        addMember(l, "cannon0", get_cannon0, set_cannon0, true);
        addMember(l, "cannon1", get_cannon1, set_cannon1, true);
        addMember(l, "ship", get_ship, set_ship, true);
        addMember(l, "defenceWall", get_defenceWall, set_defenceWall, true);
        // Names LevelManager as the base type, not MonoBehaviour as in the other two types.
        createTypeMetatable(l, null, typeof(ShipBattleLevelManager), typeof(LevelManager));
    }
}
