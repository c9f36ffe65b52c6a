/*
 * Makes HomeSceneCell's x and z values readable and writable from Lua. reg registers both as
 * instance properties on the HomeSceneCell type table. Each getter or setter casts the self
 * argument, moves one int between the stack and the field, and turns exceptions into Lua errors.
 */
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_HomeSceneCell : LuaObject
{
	[Preserve]
	static public void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "HomeSceneCell");
		// The trailing true registers x as an instance member, so Lua reads it on a cell object
		// rather than on the type table.
		LuaObject.addMember(l, "x", get_x, set_x, true);
		LuaObject.addMember(l, "z", get_z, set_z, true);
		LuaObject.createTypeMetatable(l, null, typeof(HomeSceneCell), typeof(MonoBehaviour));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_x(IntPtr l)
    {
		int result;		try
		{
			HomeSceneCell homeSceneCell = (HomeSceneCell)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, homeSceneCell.x);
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
    public static int set_x(IntPtr l)
    {
		int result;		try
		{
			HomeSceneCell homeSceneCell = (HomeSceneCell)LuaObject.checkSelf(l);
			int x;
			// The field is written only after checkType has converted the value at index 2 to an
			// int without throwing.
			LuaObject.checkType(l, 2, out x);
			homeSceneCell.x = x;
			LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaObject.error(l, ex);
		}
		return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_z(IntPtr l)
    {
		int result;		try
		{
			HomeSceneCell homeSceneCell = (HomeSceneCell)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, homeSceneCell.z);
			// Getters return 2: the success flag and the coordinate.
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
    public static int set_z(IntPtr l)
    {
		int result;		try
		{
			HomeSceneCell homeSceneCell = (HomeSceneCell)LuaObject.checkSelf(l);
			int z;
			LuaObject.checkType(l, 2, out z);
			homeSceneCell.z = z;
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
