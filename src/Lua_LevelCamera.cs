/*
 * Registers LevelCamera with Lua as a MonoBehaviour subtype exposing no members of its own.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_LevelCamera : LuaObject {
    static public void reg(IntPtr l) {
        getTypeTable(l,"LevelCamera");
        createTypeMetatable(l,null, typeof(LevelCamera),typeof(UnityEngine.MonoBehaviour));
    }
}
