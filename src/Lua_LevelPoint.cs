/*
 * Exposes LevelPoint, a MonoBehaviour, to Lua through SLua. reg builds the LevelPoint type table
 * with ToData, FromData and eleven fields as read-write properties, then its metatable with
 * MonoBehaviour as parent. Every wrapper takes the instance from slot 1 and any argument from slot
 * 2, pushes true as a success flag ahead of any result, and routes exceptions to error. m_Type
 * travels as a plain int, matching the numbers that the LevelPoint.LevelPointType table holds.
 */
using System;
using SLua;

/// <summary>
/// Preserve keeps this class from being stripped, since it is only reached through reg and the Lua
/// callbacks it registers.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_LevelPoint : LuaObject {

    /// <summary>
    /// Takes no arguments beyond self and returns two values: the flag, then the result of ToData
    /// as pushValue converts it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ToData(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            var ret = self.ToData();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// The argument at slot 2 is read with checkValueType as a LevelPoint.stPointData. If it does
    /// not convert, the call throws and FromData is never called.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int FromData(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            LevelPoint.stPointData a1;
            checkValueType(l, 2, out a1);
            self.FromData(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// pushEnum sends the enum as its int value, so Lua compares it against the
    /// LevelPoint.LevelPointType table; for example, a MONSTER point reads back as 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Type(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushEnum(l, (int)self.m_Type);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// checkEnum reads slot 2 back into LevelPointType, so Lua can pass the number directly, such
    /// as 7 for REBORN.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Type(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            LevelPoint.LevelPointType v;
            checkEnum(l, 2, out v);
            self.m_Type = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Like every getter here, this returns two results: the flag, then the field value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Index(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_Index);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Setters return only the flag, with the new int taken from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Index(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_Index = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag followed by the bool m_Enable.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Enable(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_Enable);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// The value at slot 2 is read as a bool before being stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Enable(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            bool v;
            checkType(l, 2, out v);
            self.m_Enable = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag and the int m_Region.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Region(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_Region);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// A non-number at slot 2 makes checkType throw, and m_Region keeps its old value because the
    /// assignment never runs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Region(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_Region = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag and the int m_EntryID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_EntryID(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_EntryID);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_EntryID(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_EntryID = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Pushes the whole m_Monsters array as a single result after the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Monsters(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_Monsters);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// checkArray&lt;LevelPoint.MonsterItem&gt; builds an array from slot 2, which then replaces
    /// the field in one assignment rather than editing elements. If reading fails, the call throws
    /// before the assignment and the field is left unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Monsters(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            LevelPoint.MonsterItem[] v;
            checkArray<LevelPoint.MonsterItem>(l, 2, out v);
            self.m_Monsters = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag and the int m_NpcID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_NpcID(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_NpcID);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Writes m_NpcID from slot 2 and returns only the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_NpcID(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_NpcID = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag and the int m_EvtID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_EvtID(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_EvtID);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_EvtID(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_EvtID = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag and the int m_MineID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_MineID(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_MineID);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_MineID(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_MineID = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag and the int m_GuardMonsterIndex.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_GuardMonsterIndex(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_GuardMonsterIndex);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Stores the int from slot 2 as is; no range check is made against the length of m_Monsters
    /// here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_GuardMonsterIndex(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.m_GuardMonsterIndex = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Returns the flag and the whole int array m_RebornFor.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_RebornFor(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.m_RebornFor);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Uses the non-generic checkArray overload for int[]; as with m_Monsters, the whole array is
    /// swapped in one assignment.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_RebornFor(IntPtr l) {
        try {
            LevelPoint self = (LevelPoint)checkSelf(l);
            int[] v;
            checkArray(l, 2, out v);
            self.m_RebornFor = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    /// <summary>
    /// getTypeTable must run first so that every addMember lands in the LevelPoint table. The two
    /// methods are added before the eleven properties, and createTypeMetatable closes the table
    /// last.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l) {
        getTypeTable(l, "LevelPoint");
        addMember(l, ToData);
        addMember(l, FromData);
        addMember(l, "m_Type", get_m_Type, set_m_Type, true);
        addMember(l, "m_Index", get_m_Index, set_m_Index, true);
        addMember(l, "m_Enable", get_m_Enable, set_m_Enable, true);
        addMember(l, "m_Region", get_m_Region, set_m_Region, true);
        addMember(l, "m_EntryID", get_m_EntryID, set_m_EntryID, true);
        addMember(l, "m_Monsters", get_m_Monsters, set_m_Monsters, true);
        addMember(l, "m_NpcID", get_m_NpcID, set_m_NpcID, true);
        addMember(l, "m_EvtID", get_m_EvtID, set_m_EvtID, true);
        addMember(l, "m_MineID", get_m_MineID, set_m_MineID, true);
        addMember(l, "m_GuardMonsterIndex", get_m_GuardMonsterIndex, set_m_GuardMonsterIndex, true);
        addMember(l, "m_RebornFor", get_m_RebornFor, set_m_RebornFor, true);
        // MonoBehaviour as the parent type links LevelPoint to MonoBehaviour's Lua registration
        // for inherited members.
        createTypeMetatable(l, null, typeof(LevelPoint), typeof(UnityEngine.MonoBehaviour));
    }
}
