/*
 * Exposes a Unity orbit-camera component to Lua through SLua as one method and twelve read/write
 * members, each wrapped in a static function that takes the Lua state pointer. Every wrapper reads
 * the target object from stack slot 1 with checkSelf and any further arguments from slot 2 onward.
 * On success it pushes true before any result, so getters return 2 and the method and setters
 * return 1. Exceptions are caught and passed to error instead of escaping into native code. reg
 * opens the type table, adds every wrapper, then closes it with a metatable whose base type is
 * MonoBehaviour.
 */
using System;
using SLua;
using Sylania.Game.Unity;
/// <summary>
/// Preserve stops Unity's code stripping from removing this class, which is reached only through
/// reg and not through direct C# references.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_Game_Unity_OrbitViewer : LuaObject {
	public Lua_Sylania_Game_Unity_OrbitViewer()
	{
	}
	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time builds hand this static method to native Lua as a
	/// callback; Preserve keeps it from being stripped.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Transition(IntPtr l) {
		try {
			// Slot 1 holds the object because Lua's colon-call syntax passes the receiver as the
			// first argument.
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			self.Transition(a1,a2);
			// Transition returns nothing, so only the success flag is pushed and the count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// The count returned here comes from error rather than a constant, so failure is
			// reported through whatever error pushes.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_viewer(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.viewer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_viewer(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			UnityEngine.Transform v;
			// The Lua value must convert to a Transform; the assignment below happens only if this
			// read succeeds.
			checkType(l,2,out v);
			self.viewer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_useMouseInput(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.useMouseInput);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_useMouseInput(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Boolean v;
			// The Lua value must convert to System.Boolean; a failure skips the assignment and
			// lands in the catch.
			checkType(l,2,out v);
			self.useMouseInput=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_checkCollision(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.checkCollision);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_checkCollision(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.checkCollision=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_lerpSpeed(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lerpSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_lerpSpeed(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			// Floats such as lerpSpeed arrive as Lua numbers and are read into System.Single.
			checkType(l,2,out v);
			self.lerpSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_collisionDistance(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.collisionDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_collisionDistance(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.collisionDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_distance(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.distance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_distance(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The value is stored as given, with no range check here; for example, a distance of
			// -3 from Lua is assigned unchanged.
			self.distance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_pitch(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pitch);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_pitch(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// Pitch is also written unchecked; any clamping would have to happen inside
			// OrbitViewer itself.
			self.pitch=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_yaw(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.yaw);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_yaw(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.yaw=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_pitchSpeed(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pitchSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_pitchSpeed(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.pitchSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_pitchFactor(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pitchFactor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_pitchFactor(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// pitchFactor follows the same pattern: the float from slot 2 is assigned directly and
			// the flag is pushed.
			self.pitchFactor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_yawSpeed(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.yawSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_yawSpeed(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.yawSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_yawFactor(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.yawFactor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_yawFactor(IntPtr l) {
		try {
			Sylania.Game.Unity.OrbitViewer self=(Sylania.Game.Unity.OrbitViewer)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The last setter follows the same pattern as the others, so adding a member means
			// adding a get/set pair and registering it in reg.
			self.yawFactor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Game.Unity.OrbitViewer");
		// The method is registered from the delegate alone, while each member below also takes an
		// explicit Lua-visible name.
		addMember(l,Transition);
		// Each member pairs a getter with a setter, so Lua can both read and assign it; every pair
		// passes the same trailing true.
		addMember(l,"viewer",get_viewer,set_viewer,true);
		addMember(l,"useMouseInput",get_useMouseInput,set_useMouseInput,true);
		addMember(l,"checkCollision",get_checkCollision,set_checkCollision,true);
		addMember(l,"lerpSpeed",get_lerpSpeed,set_lerpSpeed,true);
		addMember(l,"collisionDistance",get_collisionDistance,set_collisionDistance,true);
		addMember(l,"distance",get_distance,set_distance,true);
		addMember(l,"pitch",get_pitch,set_pitch,true);
		addMember(l,"yaw",get_yaw,set_yaw,true);
		addMember(l,"pitchSpeed",get_pitchSpeed,set_pitchSpeed,true);
		addMember(l,"pitchFactor",get_pitchFactor,set_pitchFactor,true);
		addMember(l,"yawSpeed",get_yawSpeed,set_yawSpeed,true);
		addMember(l,"yawFactor",get_yawFactor,set_yawFactor,true);
		// No constructor function is supplied (null), and MonoBehaviour is named as the parent
		// type so inherited members resolve through it.
		createTypeMetatable(l,null, typeof(Sylania.Game.Unity.OrbitViewer),typeof(UnityEngine.MonoBehaviour));
	}
}
