/*
 * Lets Lua scripts drive a TavernEventReceiver through SLua. Each wrapper takes the receiver from
 * stack slot 1 with checkSelf, reads one argument from slot 2, calls the instance method of the
 * same name, and returns a single true. Any exception is passed to error, which reports it to Lua.
 * reg puts the four wrappers in the "TavernEventReceiver" type table, then builds its metatable
 * with MonoBehaviour as the parent type and no Lua constructor.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_TavernEventReceiver : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int showMsg(IntPtr l)
    {
        try
        {
            var self = (TavernEventReceiver)checkSelf(l);
            int msg;
            checkType(l, 2, out msg);
            self.showMsg(msg);
            // The true is the only value returned, so the count is 1.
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
    public static int SetTriggerCallback(IntPtr l)
    {
        try
        {
            var self = (TavernEventReceiver)checkSelf(l);
            Action<int> callback;
            // The Lua function arrives as an Action<int> and replaces any earlier trigger
            // callback. From then on, each showMsg call hands its message number back to Lua.
            checkDelegate<Action<int>>(l, 2, out callback);
            self.SetTriggerCallback(callback);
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
    public static int PlaySound(IntPtr l)
    {
        try
        {
            var self = (TavernEventReceiver)checkSelf(l);
            int evtKey;
            checkType(l, 2, out evtKey);
            self.PlaySound(evtKey);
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
    public static int SetSoundCallback(IntPtr l)
    {
        try
        {
            var self = (TavernEventReceiver)checkSelf(l);
            Action<int> callback;
            // Replaces the sound callback, so later PlaySound calls pass their evtKey to this Lua
            // function.
            checkDelegate<Action<int>>(l, 2, out callback);
            self.SetSoundCallback(callback);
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
        getTypeTable(l, "TavernEventReceiver");
        addMember(l, showMsg);
        addMember(l, SetTriggerCallback);
        addMember(l, PlaySound);
        addMember(l, SetSoundCallback);
        createTypeMetatable(l, null, typeof(TavernEventReceiver), typeof(UnityEngine.MonoBehaviour));
    }
}
