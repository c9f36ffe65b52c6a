/*
 * Exposes LevelMonster, a MonoBehaviour, to Lua through SLua. reg fills the LevelMonster type
 * table with four methods and three int properties, then builds its metatable. Each wrapper takes
 * the instance from stack slot 1 and reads any arguments from slot 2 onward, then calls or assigns
 * on that instance. It pushes true before any result, so Lua always sees a success flag first, and
 * hands exceptions to error.
 */
using System;
using SLua;

/// <summary>
/// Preserve keeps Unity's code stripping from removing this class, since it is reached only through
/// reg and Lua callbacks rather than direct C# calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_LevelMonster : LuaObject {

    /// <summary>
    /// Expects six arguments after self: three ints at slots 2 to 4, a Vector3 at slot 5, and two
    /// Lua functions at slots 6 and 7, which checkDelegate turns into System.Action. Every check
    /// runs before self.Init, so a wrong type at any slot throws before the instance is touched.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Init(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            int a1;
            checkType(l, 2, out a1);
            int a2;
            checkType(l, 3, out a2);
            int a3;
            checkType(l, 4, out a3);
            UnityEngine.Vector3 a4;
            checkType(l, 5, out a4);
            System.Action a5;
            checkDelegate(l, 6, out a5);
            System.Action a6;
            checkDelegate(l, 7, out a6);
            self.Init(a1, a2, a3, a4, a5, a6);
            // Init yields nothing, so only the success flag goes back and the count is 1.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            // The exception goes to error, and its return value becomes the number of results Lua
            // receives.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int DisableObstacle(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            self.DisableObstacle();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Takes a name string at slot 2 and returns two values: the flag, then whatever FindChild
    /// returned, converted by pushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int FindChild(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            string a1;
            checkType(l, 2, out a1);
            var ret = self.FindChild(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Takes a Transform at slot 2 and a string at slot 3, in that order, matching the two
    /// parameters of FindInTransform.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int FindInTransform(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            UnityEngine.Transform a1;
            checkType(l, 2, out a1);
            string a2;
            checkType(l, 3, out a2);
            var ret = self.FindInTransform(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Getters return two values, the flag and the current field value, here the int m_Met.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Met(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_Met);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// The new value is read from slot 2 because slot 1 holds the instance; setters return only the
    /// flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Met(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_Met = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Same getter shape as m_Met: the flag, then the int m_Team.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Team(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_Team);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Assigns the int at slot 2 to m_Team; a non-number argument throws before the field changes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Team(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_Team = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag and the int m_ID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_ID(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_ID);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Writes m_ID from slot 2 and returns only the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_ID(IntPtr l) {
        try {
            LevelMonster self = (LevelMonster)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_ID = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// Order matters: getTypeTable must run first so that each addMember lands in the LevelMonster
    /// table, and createTypeMetatable runs last to finish it.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l, "LevelMonster");
        addMember(l, Init);
        addMember(l, DisableObstacle);
        addMember(l, FindChild);
        addMember(l, FindInTransform);
        // Each field is registered under its C# name with a getter and setter pair, so Lua both
        // reads and writes it as a property.
        addMember(l, "m_Met", get_m_Met, set_m_Met, true);
        addMember(l, "m_Team", get_m_Team, set_m_Team, true);
        addMember(l, "m_ID", get_m_ID, set_m_ID, true);
        // MonoBehaviour is given as the parent type, linking LevelMonster to MonoBehaviour's Lua
        // registration for inherited members.
        createTypeMetatable(l, null, typeof(LevelMonster), typeof(UnityEngine.MonoBehaviour));
    }
}
