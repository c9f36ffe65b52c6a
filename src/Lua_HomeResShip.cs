/*
 * Gives Lua read and write access to HomeResShip's integer id. It uses the same SLua accessor
 * pattern as the other home-object bindings: self at stack index 1, the new value at index 2, and
 * a leading true on success.
 */
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_HomeResShip : LuaObject
{
	[Preserve]
	static public void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "HomeResShip");
		LuaObject.addMember(l, "id", get_id, set_id, true);
		// Registering MonoBehaviour as the parent lets Lua reach members bound for that base type
		// on a HomeResShip object.
		LuaObject.createTypeMetatable(l, null, typeof(HomeResShip), typeof(MonoBehaviour));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_id(IntPtr l)
    {
		int result;		try
		{
			HomeResShip homeResShip = (HomeResShip)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, homeResShip.id);
			result = 2;
		}
		catch (Exception ex)
		{
			result = LuaObject.error(l, ex);
		}
		return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_id(IntPtr l)
    {
		int result;		try
		{
			HomeResShip homeResShip = (HomeResShip)LuaObject.checkSelf(l);
			int id;
			LuaObject.checkType(l, 2, out id);
			homeResShip.id = id;
			LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaObject.error(l, ex);
		}
		return result;
    }
}
