/*
 * Binds the Tank component to Lua through SLua. Each callback resolves the receiving Tank with
 * checkSelf, reads its arguments from index 2 upward, then calls a method or reads or writes a
 * field. It pushes true, plus a result only where the method returns one. Paired get_ and set_
 * callbacks expose eight public fields as readable and writable Lua properties. reg builds the
 * Tank type table, registers every callback, and links the metatable to ActorBase with no
 * constructor. Exceptions in any callback are caught and returned through error.
 */
using System;
using SLua;

/// <summary>
/// PreserveAttribute keeps this class from being removed by Unity's managed code stripping when
/// nothing references it directly.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_Tank : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int RegisterJoystickMove(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			self.RegisterJoystickMove();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetDrawPath(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.Boolean a1;
			// The boolean is read from index 2, just above the Tank at index 1.
			checkType(l,2,out a1);
			self.SetDrawPath(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetAvoidanceQuality(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.Int32 a1;
			// The int is read from index 2 and passed unchanged to SetAvoidanceQuality.
			checkType(l,2,out a1);
			self.SetAvoidanceQuality(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int BeginRush(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			UnityEngine.Vector3 a1;
			// Arguments are read in parameter order: a Vector3 from index 2, then an int from
			// index 3.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.BeginRush(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int StopRush(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			self.StopRush();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int BeginHitBack(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.Single a1;
			// Three arguments follow self: two floats at indexes 2 and 3, then a Vector3 at index
			// 4, passed in that order to BeginHitBack.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,4,out a3);
			self.BeginHitBack(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int StopHitBack(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			self.StopHitBack();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int BeginRootMotion(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// BeginRootMotion is the only method bound here whose result is pushed, so a Lua
			// caller gets two values: true and that result.
			var ret=self.BeginRootMotion(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int StopRootMotion(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			self.StopRootMotion();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Update(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			// Update is exposed as an ordinary method, so a script can invoke it explicitly, in
			// addition to any call made by the engine.
			self.Update();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int RawPull(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			self.RawPull();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int LateUpdate(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			// LateUpdate is exposed the same way as Update and takes no arguments beyond self.
			self.LateUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int syncPos(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			// The position arrives as a Vector3 read from index 2.
			self.syncPos(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int UpdateUnscaledAnim(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			self.UpdateUnscaledAnim();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_bLimitDogDist(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			pushValue(l,true);
			// Field getters push true and then the current field value. The matching setter reads
			// the new value from index 2 and assigns it directly to the field.
			pushValue(l,self.m_bLimitDogDist);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_bLimitDogDist(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.m_bLimitDogDist=v;
			pushValue(l,true);
			// A setter returns only the success flag. The assigned value is not echoed back to
			// Lua.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_Offset(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Offset);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_Offset(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			// Vector3 is a struct, so m_Offset receives its own copy of the converted value.
			self.m_Offset=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_PathFinderPrefab(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_PathFinderPrefab);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_PathFinderPrefab(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			// GameObject is a reference type, so the field now refers to the same object the Lua
			// value wraps.
			self.m_PathFinderPrefab=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_Dog(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Dog);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_Dog(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.m_Dog=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_fSteeringAngular(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_fSteeringAngular);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_fSteeringAngular(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// The float from index 2 is stored as is. This callback applies no range check.
			self.m_fSteeringAngular=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_bDetectedThisFrame(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_bDetectedThisFrame);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_bDetectedThisFrame(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.m_bDetectedThisFrame=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_IsInputBreak(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_IsInputBreak);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_IsInputBreak(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.m_IsInputBreak=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_bIsMoving(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_bIsMoving);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_bIsMoving(IntPtr l) {
		try {
			Tank self=(Tank)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.m_bIsMoving=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(IntPtr l) {
		// Opens the type table under the name Tank. It must precede every addMember call below.
		getTypeTable(l,"Tank");
		// Methods are registered under their delegates and are all instance members, since each
		// resolves a Tank through checkSelf.
		addMember(l,RegisterJoystickMove);
		addMember(l,SetDrawPath);
		addMember(l,SetAvoidanceQuality);
		addMember(l,BeginRush);
		addMember(l,StopRush);
		addMember(l,BeginHitBack);
		addMember(l,StopHitBack);
		addMember(l,BeginRootMotion);
		addMember(l,StopRootMotion);
		addMember(l,Update);
		addMember(l,RawPull);
		addMember(l,LateUpdate);
		addMember(l,syncPos);
		addMember(l,UpdateUnscaledAnim);
		// Each field is registered with both a getter and a setter, so Lua can read and assign it.
		// The final true marks it as an instance member.
		addMember(l,"m_bLimitDogDist",get_m_bLimitDogDist,set_m_bLimitDogDist,true);
		addMember(l,"m_Offset",get_m_Offset,set_m_Offset,true);
		addMember(l,"m_PathFinderPrefab",get_m_PathFinderPrefab,set_m_PathFinderPrefab,true);
		addMember(l,"m_Dog",get_m_Dog,set_m_Dog,true);
		addMember(l,"m_fSteeringAngular",get_m_fSteeringAngular,set_m_fSteeringAngular,true);
		addMember(l,"m_bDetectedThisFrame",get_m_bDetectedThisFrame,set_m_bDetectedThisFrame,true);
		addMember(l,"m_IsInputBreak",get_m_IsInputBreak,set_m_IsInputBreak,true);
		addMember(l,"m_bIsMoving",get_m_bIsMoving,set_m_bIsMoving,true);
		// A null constructor registers no way to create a Tank from Lua. typeof(ActorBase) is
		// passed as the parent type when the metatable is built.
		createTypeMetatable(l,null, typeof(Tank),typeof(ActorBase));
	}
}
