/*
 * Registers LevelPoint.LevelPointType in Lua as a table that maps each name, NONE through REBORN,
 * to its int 0 to 7, then pops the table.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_LevelPoint_LevelPointType : LuaObject {
    static public void reg(IntPtr l) {
        getEnumTable(l, "LevelPoint.LevelPointType");
        addMember(l, 0, "NONE");
        addMember(l, 1, "PLAYER");
        addMember(l, 2, "MONSTER");
        addMember(l, 3, "NPC");
        addMember(l, 4, "MINE");
        addMember(l, 5, "BLOCK");
        addMember(l, 6, "EVENT");
        addMember(l, 7, "REBORN");
        LuaDLL.lua_pop(l, 1);
    }
}
