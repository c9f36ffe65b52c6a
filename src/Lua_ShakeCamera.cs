/*
 * Gives Lua scripts the ShakeFor method and the seconds and quake fields of a ShakeCamera
 * component. Every entry point reads self from slot 1 and arguments from later slots, pushes true
 * as a success flag, and routes exceptions to error(l, e).
 */
using System;
using SLua;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_ShakeCamera : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ShakeFor(IntPtr l)
    {
        try
        {
            ShakeCamera self = (ShakeCamera)checkSelf(l);
            float seconds;
            checkType(l, 2, out seconds);
            float quake;
            // ShakeFor takes two numbers in order, seconds from slot 2 and quake from slot 3. For
            // example, a Lua call cam:ShakeFor(0.5, 2) puts cam in slot 1, so seconds is 0.5 and
            // quake is 2.
            checkType(l, 3, out quake);
            self.ShakeFor(seconds, quake);
            // Only the flag comes back, because ShakeFor yields nothing for Lua.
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
    public static int get_seconds(IntPtr l)
    {
        try
        {
            ShakeCamera self = (ShakeCamera)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.seconds);
            // Returns 2 for the flag plus the float value.
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_seconds(IntPtr l)
    {
        try
        {
            ShakeCamera self = (ShakeCamera)checkSelf(l);
            float value;
            checkType(l, 2, out value);
            // The field is written directly with no range check here, so any float read from slot
            // 2 is stored.
            self.seconds = value;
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
    public static int get_quake(IntPtr l)
    {
        try
        {
            ShakeCamera self = (ShakeCamera)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.quake);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_quake(IntPtr l)
    {
        try
        {
            ShakeCamera self = (ShakeCamera)checkSelf(l);
            float value;
            checkType(l, 2, out value);
            self.quake = value;
            pushValue(l, true);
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
        getTypeTable(l, "ShakeCamera");
        addMember(l, ShakeFor);
        addMember(l, "seconds", get_seconds, set_seconds, true);
        addMember(l, "quake", get_quake, set_quake, true);
        // Registers the ShakeCamera table with MonoBehaviour as base type, after the method and
        // both fields have been added.
        createTypeMetatable(l, null, typeof(ShakeCamera), typeof(MonoBehaviour));
    }
}
