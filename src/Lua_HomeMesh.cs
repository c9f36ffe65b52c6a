/*
 * Lets Lua scripts call HomeMesh's setup and camera-control methods and read or replace its
 * homeCamera reference. Each callback reads its arguments from the Lua stack starting at index 2
 * and forwards them to the instance at index 1. It then pushes true so the caller can tell success
 * from the error path.
 */
using Home;
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;

[Preserve]
public class Lua_HomeMesh : LuaObject
{
	[Preserve]
	static public void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "HomeMesh");
		LuaObject.addMember(l, Init);
		LuaObject.addMember(l, SetHomeCameraEnabled);
		LuaObject.addMember(l, SetCameraMoveSpeed);
		LuaObject.addMember(l, "homeCamera", get_homeCamera, set_homeCamera, true);
		LuaObject.createTypeMetatable(l, null, typeof(HomeMesh), typeof(MonoBehaviour));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int Init(IntPtr l)
    {
		int result;		try
		{
			HomeMesh homeMesh = (HomeMesh)LuaObject.checkSelf(l);
			int x;
			// x and z are read from stack positions 2 and 3 in that order, so a Lua call passes
			// them as mesh:Init(x, z).
			LuaObject.checkType(l, 2, out x);
			int z;
			LuaObject.checkType(l, 3, out z);
			homeMesh.Init(x, z);
			LuaObject.pushValue(l, true);
			// Methods with no C# return value send back only the success flag, which is why the
			// count is 1.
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
    public static int SetHomeCameraEnabled(IntPtr l)
    {
		int result;		try
		{
			HomeMesh homeMesh = (HomeMesh)LuaObject.checkSelf(l);
			bool enable;
			LuaObject.checkType(l, 2, out enable);
			homeMesh.SetHomeCameraEnabled(enable);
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
    public static int SetCameraMoveSpeed(IntPtr l)
    {
		int result;		try
		{
			HomeMesh homeMesh = (HomeMesh)LuaObject.checkSelf(l);
			float v;
			LuaObject.checkType(l, 2, out v);
			homeMesh.SetCameraMoveSpeed(v);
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
    public static int get_homeCamera(IntPtr l)
    {
		int result;		try
		{
			HomeMesh homeMesh = (HomeMesh)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, homeMesh.homeCamera);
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
    public static int set_homeCamera(IntPtr l)
    {
		int result;		try
		{
			HomeMesh homeMesh = (HomeMesh)LuaObject.checkSelf(l);
			HomeCamera homeCamera;
			// checkType<HomeCamera> converts the second argument to a HomeCamera. If the
			// conversion throws, the assignment below is skipped and the existing camera stays in
			// place.
			LuaObject.checkType<HomeCamera>(l, 2, out homeCamera);
			homeMesh.homeCamera = homeCamera;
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
