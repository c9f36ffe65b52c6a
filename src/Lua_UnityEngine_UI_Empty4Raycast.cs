/*
 * Registers Empty4Raycast for Lua with only its type and MaskableGraphic parent, adding no members
 * of its own.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UnityEngine_UI_Empty4Raycast : LuaObject
{
    [Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l,"UnityEngine.UI.Empty4Raycast");
        createTypeMetatable(l, null, typeof(UnityEngine.UI.Empty4Raycast), typeof(UnityEngine.UI.MaskableGraphic));
    }
    
}
