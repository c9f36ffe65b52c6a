/*
 * Binds TrailerBody for Lua through SLua. The two method wrappers read self and one argument, call
 * the component, and return true followed by the component's result. m_Animation and m_Joint are
 * exposed as read-write instance properties through get_ and set_ pairs. The getters push true and
 * the field value; the setters push only true. Errors in any wrapper go to Lua through error. reg
 * builds the "TrailerBody" table with MonoBehaviour as the parent type.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_TrailerBody : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int FindChild(IntPtr l)
    {
        try
        {
            var self = (TrailerBody)checkSelf(l);
            string childName;
            checkType(l, 2, out childName);
            // FindChild looks the name up among the trailer's children; when nothing matches, nil
            // is pushed after true.
            UnityEngine.Transform child = self.FindChild(childName);
            pushValue(l, true);
            pushValue(l, child);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int ConnectTo(IntPtr l)
    {
        try
        {
            var self = (TrailerBody)checkSelf(l);
            Tank target;
            checkType<Tank>(l, 2, out target);
            // With the TrailerBody shown, the result is false only when the head has no "connect"
            // child and m_Joint is unset. A set joint sends such a head to the joint link, which
            // returns true.
            bool connected = self.ConnectTo(target);
            pushValue(l, true);
            // Lua gets two values, true and then the connect result.
            pushValue(l, connected);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_m_Animation(IntPtr l)
    {
        try
        {
            var self = (TrailerBody)checkSelf(l);
            pushValue(l, true);
            // Pushes the field's current reference.
            pushValue(l, self.m_Animation);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_m_Animation(IntPtr l)
    {
        try
        {
            var self = (TrailerBody)checkSelf(l);
            UnityEngine.Animation animation;
            checkType<UnityEngine.Animation>(l, 2, out animation);
            self.m_Animation = animation;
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
    public static int get_m_Joint(IntPtr l)
    {
        try
        {
            var self = (TrailerBody)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_Joint);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_m_Joint(IntPtr l)
    {
        try
        {
            var self = (TrailerBody)checkSelf(l);
            UnityEngine.CharacterJoint joint;
            checkType<UnityEngine.CharacterJoint>(l, 2, out joint);
            // Setting m_Joint changes which way ConnectTo links a head without a "connect" child.
            // A hard connect destroys this joint.
            self.m_Joint = joint;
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
        getTypeTable(l, "TrailerBody");
        addMember(l, FindChild);
        addMember(l, ConnectTo);
        // The getter and setter pair makes the field readable and writable from Lua. The final
        // true registers it on instances rather than on the type.
        addMember(l, "m_Animation", get_m_Animation, set_m_Animation, true);
        addMember(l, "m_Joint", get_m_Joint, set_m_Joint, true);
        createTypeMetatable(l, null, typeof(TrailerBody), typeof(UnityEngine.MonoBehaviour));
    }
}
