/*
 * Wraps HomeCamera so Lua can call its look-at, zoom and boundary methods and obtain the
 * MobileTouchCamera it exposes. Every callback casts the object at stack index 1 to HomeCamera,
 * reads any further arguments in declaration order, calls the matching instance method, and
 * reports success with a leading true. reg at the bottom must run before Lua can use any of these,
 * because reg is what attaches them to the Home.HomeCamera type table.
 */
using BitBenderGames;
using Home;
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;

/// <summary>
/// Lua binding for HomeCamera; Preserve keeps the class and its callbacks from being stripped,
/// since only the Lua registration below reaches them.
/// </summary>
[Preserve]
public class Lua_Home_HomeCamera : LuaObject
{
	/// <summary>
	/// The constructor does nothing, and all behaviour lives in the static callbacks.
	/// </summary>
	public Lua_Home_HomeCamera()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int LookAt(IntPtr l)
    {
		int result;		try
		{
			HomeCamera homeCamera = (HomeCamera)LuaObject.checkSelf(l);
			Transform t;
			LuaObject.checkType<Transform>(l, 2, out t);
			Vector2 dir;
			LuaObject.checkType(l, 3, out dir);
			float sec;
			LuaObject.checkType(l, 4, out sec);
			Action a;
			// The fifth argument must be a Lua function that converts to Action; checkDelegate
			// wraps it so that HomeCamera.LookAt can invoke it from C#.
			LuaObject.checkDelegate<Action>(l, 5, out a);
			string effectParam;
			LuaObject.checkType(l, 6, out effectParam);
			string effectParam2;
			LuaObject.checkType(l, 7, out effectParam2);
			// All six arguments are read before this call, so a bad value at any position throws
			// before HomeCamera.LookAt is reached.
			homeCamera.LookAt(t, dir, sec, a, effectParam, effectParam2);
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
    public static int setCameraZoom(IntPtr l)
    {
		int result;		try
		{
			HomeCamera homeCamera = (HomeCamera)LuaObject.checkSelf(l);
			float zoom;
			LuaObject.checkType(l, 2, out zoom);
			homeCamera.setCameraZoom(zoom);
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
    public static int dispointZoom(IntPtr l)
    {
		int result;		try
		{
			HomeCamera homeCamera = (HomeCamera)LuaObject.checkSelf(l);
			homeCamera.dispointZoom();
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
    public static int SetCameraBoundary(IntPtr l)
    {
		int result;		try
		{
			HomeCamera homeCamera = (HomeCamera)LuaObject.checkSelf(l);
			float xmin;
			LuaObject.checkType(l, 2, out xmin);
			float xmax;
			LuaObject.checkType(l, 3, out xmax);
			float zmin;
			LuaObject.checkType(l, 4, out zmin);
			float zmax;
			LuaObject.checkType(l, 5, out zmax);
			// The arguments arrive as xmin, xmax, zmin, zmax at indices 2 to 5. For example,
			// cam:SetCameraBoundary(-10, 10, -5, 5) passes the x range first and the z range
			// second.
			homeCamera.SetCameraBoundary(xmin, xmax, zmin, zmax);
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
    public static int getTouchCamera(IntPtr l)
    {
		int result;		try
		{
			HomeCamera homeCamera = (HomeCamera)LuaObject.checkSelf(l);
			MobileTouchCamera touchCamera = homeCamera.getTouchCamera();
			LuaObject.pushValue(l, true);
			// Two results go back: the success flag and the MobileTouchCamera returned by
			// getTouchCamera.
			LuaObject.pushValue(l, touchCamera);
			result = 2;
		}
		catch (Exception ex)
		{
			result = LuaObject.error(l, ex);
		}
		return result;
    }

	[Preserve]
	static public void reg(IntPtr l)
	{
		// The Lua-visible name includes the Home namespace, unlike the unqualified type names
		// registered by the other bindings.
		LuaObject.getTypeTable(l, "Home.HomeCamera");
		LuaObject.addMember(l, LookAt);
		LuaObject.addMember(l, setCameraZoom);
		LuaObject.addMember(l, dispointZoom);
		LuaObject.addMember(l, SetCameraBoundary);
		LuaObject.addMember(l, getTouchCamera);
		LuaObject.createTypeMetatable(l, null, typeof(HomeCamera), typeof(MonoBehaviour));
	}
}
