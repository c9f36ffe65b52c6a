/*
 * Exposes the diagnostics types to Lua through SLua. Each wrapper class has a reg method that
 * opens a named type or enum table, attaches C# callbacks as members, and then finishes with a
 * metatable or a stack pop. Each callback reads its arguments from the Lua stack, calls the
 * matching C# member and pushes a leading true before any results, so it returns one more than the
 * number of values produced. Exceptions are caught and passed to error. The overloaded Logger
 * methods pick a branch by argument count and return false plus a message when no count matches.
 */
using System;
using Sylania.Diagnostics;
using SLua;
using Object = UnityEngine.Object;
using UnityEngine;

/// <summary>
/// Wrapper for the static DebugUtils type. Its single callback takes no arguments, so it reads
/// nothing from the stack.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Diagnostics_DebugUtils : LuaObject
{
    /// <summary>
    /// Calls Break and returns one value, the true flag, because Break gives nothing back to push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Break_s(IntPtr l)
    {
        try
        {
            Sylania.Diagnostics.DebugUtils.Break();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            // Any exception raised while breaking or pushing goes to error, and whatever count
            // error returns becomes this callback's result count.
            return error(l, e);
        }
    }

    /// <summary>
    /// Keep this order: getTypeTable opens the table, addMember attaches Break_s to it, and
    /// createTypeMetatable finishes the type last, with null where a constructor could go and no
    /// parent type.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Sylania.Diagnostics.DebugUtils");
        addMember(l, Break_s);
        createTypeMetatable(l, null, typeof(Sylania.Diagnostics.DebugUtils));
    }
}
/// <summary>
/// Publishes the log levels to Lua as plain integers from 0 (INFO) to 5 (DISABLE).
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Diagnostics_ELogLevel : LuaObject
{

    static public void reg(IntPtr l)
    {
        
        // The numbers below are written literally, so they stay in step with the C# enum only if
        // these lines are edited whenever its values change.
        getEnumTable(l, "Sylania.Diagnostics.ELogLevel");
        addMember(l, 0, "INFO");
        addMember(l, 1, "DEBUG");
        addMember(l, 2, "WARN");
        addMember(l, 3, "ERROR");
        addMember(l, 4, "FATAL");
        addMember(l, 5, "DISABLE");
        // Removes the enum table that getEnumTable left on the stack, because no metatable step
        // follows here to consume it.
        LuaDLL.lua_pop(l, 1);
    }
}
/// <summary>
/// Wrapper for FPSCounter instances. Every callback fetches the counter from stack index 1 with
/// checkSelf, so Lua must call these as methods or properties on an object.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Diagnostics_FPSCounter : LuaObject
{
    /// <summary>
    /// Getter that returns two values, the true flag and the current integer fps.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_fps(IntPtr l)
    {
        try
        {
            Sylania.Diagnostics.FPSCounter self = (Sylania.Diagnostics.FPSCounter)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.fps);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Setter that reads the new int from index 2, since index 1 is the counter itself. It returns
    /// only the true flag, and setting fps from Lua only performs this assignment.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_fps(IntPtr l)
    {
        try
        {
            Sylania.Diagnostics.FPSCounter self = (Sylania.Diagnostics.FPSCounter)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.fps = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Getter that returns the true flag followed by interval as a float.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_interval(IntPtr l)
    {
        try
        {
            Sylania.Diagnostics.FPSCounter self = (Sylania.Diagnostics.FPSCounter)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.interval);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Setter that reads a float from index 2 into interval. As with fps, any effect on the
    /// counter's behaviour depends on FPSCounter, not on this wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_interval(IntPtr l)
    {
        try
        {
            Sylania.Diagnostics.FPSCounter self = (Sylania.Diagnostics.FPSCounter)checkSelf(l);
            float v;
            checkType(l, 2, out v);
            self.interval = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Registers fps and interval as getter/setter pairs. It names MonoBehaviour as the parent type
    /// when building the metatable, and supplies no constructor.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Sylania.Diagnostics.FPSCounter");
        addMember(l, "fps", get_fps, set_fps, true);
        addMember(l, "interval", get_interval, set_interval, true);
        createTypeMetatable(l, null, typeof(Sylania.Diagnostics.FPSCounter), typeof(UnityEngine.MonoBehaviour));
    }
}
/// <summary>
/// Wrapper for Logger instances. Each callback expects the logger at stack index 1.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Diagnostics_Logger : LuaObject
{
    /// <summary>
    /// Reads a string name from index 2, calls AddModule and returns true plus the int it yields.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddModule(IntPtr l)
    {
        try
        {
            Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            int ret = self.AddModule(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same shape as AddModule: a string from index 2 in, true plus the returned int out.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddCategory(IntPtr l)
    {
        try
        {
            Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
            String a1;
            checkType(l, 2, out a1);
            int ret = self.AddCategory(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Chooses an overload by stack size, where self counts as one. For example, logger:Debug(1, 2,
    /// "msg") gives argc 4 and calls Debug(int, int, string), and logger:Debug(obj, 1, 2, "msg")
    /// gives argc 5 and calls the overload taking a UnityEngine.Object first. Any other count, such
    /// as 3, leaves the try block without returning.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Debug(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 4)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                Int32 a1;
                checkType(l, 2, out a1);
                Int32 a2;
                checkType(l, 3, out a2);
                String a3;
                checkType(l, 4, out a3);
                self.Debug(a1, a2, a3);
                pushValue(l, true);
                return 1;
            }
            else if (argc == 5)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                UnityEngine.Object a1;
                checkType<UnityEngine.Object>(l, 2, out a1);
                int a2;
                checkType(l, 3, out a2);
                int a3;
                checkType(l, 4, out a3);
                String a4;
                checkType(l, 5, out a4);
                self.Debug(a1, a2, a3, a4);
                pushValue(l, true);
                return 1;
            }
        }
        catch (Exception e)
        {
            return error(l, e);
        }
        // When no branch matched, this reports the failure as two return values, false and a
        // message, rather than raising an error.
        pushValue(l, false);
        LuaDLL.lua_pushstring(l, "No matched override function Debug to call");
        return 2;
    }
    /// <summary>
    /// Same dispatch as Debug: 4 stack slots route to Info(int, int, string), 5 to Info(Object,
    /// int, int, string), and any other count to the false-and-message result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Info(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 4)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                Int32 a1;
                checkType(l, 2, out a1);
                Int32 a2;
                checkType(l, 3, out a2);
                String a3;
                checkType(l, 4, out a3);
                self.Info(a1, a2, a3);
                pushValue(l, true);
                return 1;
            }
            else if (argc == 5)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                UnityEngine.Object a1;
                checkType<UnityEngine.Object>(l, 2, out a1);
                int a2;
                checkType(l, 3, out a2);
                int a3;
                checkType(l, 4, out a3);
                String a4;
                checkType(l, 5, out a4);
                self.Info(a1, a2, a3, a4);
                pushValue(l, true);
                return 1;
            }
        }
        catch (Exception e)
        {
            return error(l, e);
        }
        pushValue(l, false);
        LuaDLL.lua_pushstring(l, "No matched override function Info to call");
        return 2;
    }
    /// <summary>
    /// Same dispatch as Debug, routed to Warn, with the same argument layouts and the same no-match
    /// result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Warn(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 4)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                Int32 a1;
                checkType(l, 2, out a1);
                Int32 a2;
                checkType(l, 3, out a2);
                String a3;
                checkType(l, 4, out a3);
                self.Warn(a1, a2, a3);
                pushValue(l, true);
                return 1;
            }
            else if (argc == 5)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                UnityEngine.Object a1;
                checkType<UnityEngine.Object>(l, 2, out a1);
                int a2;
                checkType(l, 3, out a2);
                int a3;
                checkType(l, 4, out a3);
                String a4;
                checkType(l, 5, out a4);
                self.Warn(a1, a2, a3, a4);
                pushValue(l, true);
                return 1;
            }
        }
        catch (Exception e)
        {
            return error(l, e);
        }
        pushValue(l, false);
        LuaDLL.lua_pushstring(l, "No matched override function Warn to call");
        return 2;
    }
    /// <summary>
    /// Same dispatch as Debug, routed to Error. An exception thrown inside either overload goes to
    /// error, while a wrong count produces false and a message.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Error(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 4)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                Int32 a1;
                checkType(l, 2, out a1);
                Int32 a2;
                checkType(l, 3, out a2);
                String a3;
                checkType(l, 4, out a3);
                self.Error(a1, a2, a3);
                pushValue(l, true);
                return 1;
            }
            else if (argc == 5)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                UnityEngine.Object a1;
                checkType<UnityEngine.Object>(l, 2, out a1);
                int a2;
                checkType(l, 3, out a2);
                int a3;
                checkType(l, 4, out a3);
                String a4;
                checkType(l, 5, out a4);
                self.Error(a1, a2, a3, a4);
                pushValue(l, true);
                return 1;
            }
        }
        catch (Exception e)
        {
            return error(l, e);
        }
        pushValue(l, false);
        LuaDLL.lua_pushstring(l, "No matched override function Error to call");
        return 2;
    }
    /// <summary>
    /// Same dispatch as Debug, routed to Fatal. Only a stack of exactly 4 or 5 slots reaches the
    /// logger.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Fatal(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 4)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                Int32 a1;
                checkType(l, 2, out a1);
                Int32 a2;
                checkType(l, 3, out a2);
                String a3;
                checkType(l, 4, out a3);
                self.Fatal(a1, a2, a3);
                pushValue(l, true);
                return 1;
            }
            else if (argc == 5)
            {
                Sylania.Diagnostics.Logger self = (Sylania.Diagnostics.Logger)checkSelf(l);
                UnityEngine.Object a1;
                checkType<UnityEngine.Object>(l, 2, out a1);
                int a2;
                checkType(l, 3, out a2);
                int a3;
                checkType(l, 4, out a3);
                String a4;
                checkType(l, 5, out a4);
                self.Fatal(a1, a2, a3, a4);
                pushValue(l, true);
                return 1;
            }
        }
        catch (Exception e)
        {
            return error(l, e);
        }
        pushValue(l, false);
        LuaDLL.lua_pushstring(l, "No matched override function Fatal to call");
        return 2;
    }

    /// <summary>
    /// Attaches all seven Logger callbacks, then builds the metatable with MonoBehaviour as the
    /// parent type and no constructor.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Sylania.Diagnostics.Logger");
        addMember(l, AddModule);
        addMember(l, AddCategory);
        addMember(l, Debug);
        addMember(l, Info);
        addMember(l, Warn);
        addMember(l, Error);
        addMember(l, Fatal);
        createTypeMetatable(l, null, typeof(Sylania.Diagnostics.Logger), typeof(UnityEngine.MonoBehaviour));
    }
}
