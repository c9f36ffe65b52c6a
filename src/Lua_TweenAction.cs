/*
 * Copies each TweenAction enum value into a Lua table, keyed by its name with its integer value,
 * then pops the table.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_TweenAction : LuaObject
{
    public static void reg(IntPtr l)
    {
        getEnumTable(l, "TweenAction");
        foreach (TweenAction action in Enum.GetValues(typeof(TweenAction)))
        {
            addMember(l, (int)action, action.ToString());
        }
        LuaDLL.lua_pop(l, 1);
    }
}
