/*
 * Exposes a ShadowProjector component's caster list and four of its fields to Lua scripts through
 * SLua. Each entry point reads the target object from stack slot 1 and any argument from slot 2,
 * then acts on the component. It then pushes true as a success flag ahead of any result, so Lua
 * receives either (true) or (true, value). Any exception, including a failed cast of the self
 * object, is handed to error(l, e) instead of escaping. reg builds the ShadowProjector type table
 * that holds these functions.
 */
using System;
using SLua;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_ShadowProjector : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AddCaster(IntPtr l)
    {
        // The try covers reading the arguments as well as the call, so a bad argument from Lua
        // ends in the catch.
        try
        {
            // checkSelf reads slot 1, the object the method was called on; the cast throws if that
            // object is not a ShadowProjector.
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            Transform caster;
            // The caster comes from slot 2 because slot 1 holds the component itself.
            checkType<Transform>(l, 2, out caster);
            self.AddCaster(caster);
            // Only the success flag goes back, a count of 1, because AddCaster yields no value for
            // Lua.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // Whatever count error returns is passed straight back as this function's result
            // count.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int RemoveCaster(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            Transform caster;
            checkType<Transform>(l, 2, out caster);
            // Mirrors AddCaster, with the same slots and the same single true result; only the
            // component method differs.
            self.RemoveCaster(caster);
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
    public static int get_boundsOffset(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            pushValue(l, true);
            // The flag is pushed before the value, so Lua gets true first and the float second;
            // the return of 2 counts both.
            pushValue(l, self.boundsOffset);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_boundsOffset(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            float value;
            // The non-generic checkType reads slot 2 into a float.
            checkType(l, 2, out value);
            self.boundsOffset = value;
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
    public static int get_shadowReplaceShader(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.shadowReplaceShader);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_shadowReplaceShader(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            Shader value;
            // The Shader, Light and BattleCamera setters use generic checkType<T> to read slot 2
            // as that type before assigning the field.
            checkType<Shader>(l, 2, out value);
            self.shadowReplaceShader = value;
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
    public static int get__mainLight(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self._mainLight);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set__mainLight(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            Light value;
            checkType<Light>(l, 2, out value);
            self._mainLight = value;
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
    public static int get_battleCam(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.battleCam);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_battleCam(IntPtr l)
    {
        try
        {
            ShadowProjector self = (ShadowProjector)checkSelf(l);
            BattleCamera value;
            checkType<BattleCamera>(l, 2, out value);
            self.battleCam = value;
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
        // getTypeTable comes first because the addMember calls that follow add to the
        // ShadowProjector table it sets up.
        getTypeTable(l, "ShadowProjector");
        addMember(l, AddCaster);
        addMember(l, RemoveCaster);
        // Each field is bound by name to its getter and setter pair, so reading or assigning it in
        // Lua runs the functions above.
        addMember(l, "boundsOffset", get_boundsOffset, set_boundsOffset, true);
        addMember(l, "shadowReplaceShader", get_shadowReplaceShader, set_shadowReplaceShader, true);
        addMember(l, "_mainLight", get__mainLight, set__mainLight, true);
        addMember(l, "battleCam", get_battleCam, set_battleCam, true);
        // Ends registration by tying the table to the ShadowProjector type with MonoBehaviour
        // named as its base type.
        createTypeMetatable(l, null, typeof(ShadowProjector), typeof(MonoBehaviour));
    }
}
