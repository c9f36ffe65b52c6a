/*
 * Binds TranportSliderHelper for Lua. SetMaxValue forwards a float, and SetSliderChangeCallback
 * forwards a Lua function that receives each new slider value. Both wrappers return a single true
 * and report exceptions through error. reg builds the table with MonoBehaviour as the parent type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_TranportSliderHelper : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetMaxValue(IntPtr l)
    {
        try
        {
            var self = (TranportSliderHelper)checkSelf(l);
            float value;
            checkType(l, 2, out value);
            // The component looks up the Slider on its object on every call, so that Slider must
            // exist.
            self.SetMaxValue(value);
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
    public static int SetSliderChangeCallback(IntPtr l)
    {
        try
        {
            var self = (TranportSliderHelper)checkSelf(l);
            Action<float> callback;
            // Replaces the earlier listener. The slider's onValueChanged hookup made in Awake
            // calls it with the new value.
            checkDelegate<Action<float>>(l, 2, out callback);
            self.SetSliderChangeCallback(callback);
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
        getTypeTable(l, "TranportSliderHelper");
        addMember(l, SetMaxValue);
        addMember(l, SetSliderChangeCallback);
        createTypeMetatable(l, null, typeof(TranportSliderHelper), typeof(UnityEngine.MonoBehaviour));
    }
}
