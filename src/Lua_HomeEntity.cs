/*
 * Exposes HomeEntity's id and is_group fields to Lua as read-write properties through SLua. reg
 * builds the HomeEntity type table, and each accessor is a native callback that reads the instance
 * at stack index 1 and, for setters, the new value at index 2.
 */
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_HomeEntity : LuaObject
{
	[Preserve]
	static public void reg(IntPtr l)
	{
		// The order matters: the type table opened here receives the addMember entries, and
		// createTypeMetatable then finishes it with MonoBehaviour as the parent type.
		LuaObject.getTypeTable(l, "HomeEntity");
		LuaObject.addMember(l, "id", get_id, set_id, true);
		LuaObject.addMember(l, "is_group", get_is_group, set_is_group, true);
		LuaObject.createTypeMetatable(l, null, typeof(HomeEntity), typeof(MonoBehaviour));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_id(IntPtr l)
    {
		int result;		try
		{
			HomeEntity homeEntity = (HomeEntity)LuaObject.checkSelf(l);
			// The leading true tells the Lua caller the call succeeded, and the returned count of
			// 2 covers that flag plus the field value.
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, homeEntity.id);
			result = 2;
		}
		catch (Exception ex)
		{
			// Any failure, including a self argument that cannot be cast to HomeEntity, is handed
			// to LuaObject.error instead of escaping the native callback.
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
			HomeEntity homeEntity = (HomeEntity)LuaObject.checkSelf(l);
			int id;
			LuaObject.checkType(l, 2, out id);
			homeEntity.id = id;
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
    public static int get_is_group(IntPtr l)
    {
		int result;		try
		{
			HomeEntity homeEntity = (HomeEntity)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, homeEntity.is_group);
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
    public static int set_is_group(IntPtr l)
    {
		int result;		try
		{
			HomeEntity homeEntity = (HomeEntity)LuaObject.checkSelf(l);
			bool is_group;
			LuaObject.checkType(l, 2, out is_group);
			homeEntity.is_group = is_group;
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
