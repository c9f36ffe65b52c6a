/*
 * Binds VehicleSteering to Lua through SLua, so scripts can create a steering object, drive it and
 * read or write eight of its members. Each wrapper takes the instance from slot 1 with checkSelf,
 * reads further arguments from slot 2 on, calls the method and pushes true followed by any
 * results. The returned int counts every value pushed. Methods with ref parameters take the values
 * in from Lua and push the updated values back, because Lua has no by-reference arguments. reg
 * adds every wrapper to the VehicleSteering type table and then builds its metatable.
 */
using System;
using SLua;

[UnityEngine.Scripting.PreserveAttribute]
public class Lua_VehicleSteering : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int constructor(IntPtr l) {
		try {
			VehicleSteering o;
			UnityEngine.Transform a1;
			// Constructor arguments start at slot 2. When Lua calls the type table to construct,
			// the table itself is the first argument, so a Lua call with six arguments fills slots
			// 2 to 7.
			checkType(l,2,out a1);
			UnityEngine.GameObject a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			System.Single a5;
			checkType(l,6,out a5);
			System.Boolean a6;
			checkType(l,7,out a6);
			o=new VehicleSteering(a1,a2,a3,a4,a5,a6);
			// The success flag goes first, then the new object, and returning 2 hands both to Lua.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Any exception thrown while reading arguments or running the constructor is passed to
			// error, and its result becomes this function's return count.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetMoveParam(IntPtr l) {
		try {
			// checkSelf reads the instance from slot 1, the receiver of a Lua colon call such as
			// v:SetMoveParam(a, b, c, d). The four floats then fill slots 2 to 5.
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			// The floats pass through in slot order, so slot 2 becomes the first parameter and
			// slot 5 the fourth.
			self.SetMoveParam(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetAvoidancePriority(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Int32 a1;
			// The Lua number in slot 2 is read as an Int32 before it is passed on.
			checkType(l,2,out a1);
			self.SetAvoidancePriority(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetDestination(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.SetDestination(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetPosition(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.SetPosition(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int RotateOnTheSpot(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			// A single float from slot 2 is passed on, and only the success flag comes back.
			self.RotateOnTheSpot(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int StopMove(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			// StopMove takes nothing beyond the instance, and Lua receives only the success flag.
			self.StopMove();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int ResumeMove(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			self.ResumeMove();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Disable(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			self.Disable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SteeringStop(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			// a2 and a3 go in by ref, and afterwards they hold whatever SteeringStop left in them.
			// Both are pushed back in order, so Lua receives true, the Vector3, then the float.
			// The return of 3 counts these three values.
			self.SteeringStop(a1,ref a2,ref a3);
			pushValue(l,true);
			pushValue(l,a2);
			pushValue(l,a3);
			return 3;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Rush(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			UnityEngine.Quaternion a3;
			checkType(l,4,out a3);
			// Same pattern as SteeringStop, except that the second ref value is a Quaternion read
			// from slot 4 and pushed back after the Vector3.
			self.Rush(a1,ref a2,ref a3);
			pushValue(l,true);
			pushValue(l,a2);
			pushValue(l,a3);
			return 3;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Steering(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			// Steering both returns a value and updates two ref arguments. Lua gets four values:
			// true, the return value, the updated Vector3 and the updated float, matching the 4
			// returned below.
			var ret=self.Steering(a1,ref a2,ref a3);
			pushValue(l,true);
			pushValue(l,ret);
			pushValue(l,a2);
			pushValue(l,a3);
			return 4;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_gameObject(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			pushValue(l,true);
			// Each getter pushes the flag and the current value and returns 2. Each setter reads
			// the new value from slot 2, assigns it and pushes only the flag.
			pushValue(l,self.gameObject);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_gameObject(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.gameObject=v;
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
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			pushValue(l,true);
			// m_Dog is a Transform, and set_m_Dog below reads slot 2 as one.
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
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			UnityEngine.Transform v;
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
	static public int get_m_DogAgent(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_DogAgent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_DogAgent(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			UnityEngine.AI.NavMeshAgent v;
			checkType(l,2,out v);
			self.m_DogAgent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_FORWARD_DOT_THRESHOLD(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FORWARD_DOT_THRESHOLD);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_FORWARD_DOT_THRESHOLD(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// Written through self, so FORWARD_DOT_THRESHOLD is a writable instance member, not a
			// constant, despite its name.
			self.FORWARD_DOT_THRESHOLD=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_fMaxDogDist(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_fMaxDogDist);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_fMaxDogDist(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.m_fMaxDogDist=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_ARRIVE_EPSILON(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ARRIVE_EPSILON);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_ARRIVE_EPSILON(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// ARRIVE_EPSILON, like FORWARD_DOT_THRESHOLD, is an instance member that Lua can
			// overwrite.
			self.ARRIVE_EPSILON=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_Paused(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Paused);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_Paused(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Writing m_Paused only sets the member; this setter does not call StopMove or
			// ResumeMove.
			self.m_Paused=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_SteeringAngular(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.SteeringAngular);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_SteeringAngular(IntPtr l) {
		try {
			VehicleSteering self=(VehicleSteering)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.SteeringAngular=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(IntPtr l) {
		// Opens the VehicleSteering type table. Every addMember call below adds to it, so this
		// call must come first.
		getTypeTable(l,"VehicleSteering");
		// Methods are registered by delegate alone. The property entries below pass a name, a
		// getter, a setter and true, which marks them as instance members.
		addMember(l,SetMoveParam);
		addMember(l,SetAvoidancePriority);
		addMember(l,SetDestination);
		addMember(l,SetPosition);
		addMember(l,RotateOnTheSpot);
		addMember(l,StopMove);
		addMember(l,ResumeMove);
		addMember(l,Disable);
		addMember(l,SteeringStop);
		addMember(l,Rush);
		addMember(l,Steering);
		addMember(l,"gameObject",get_gameObject,set_gameObject,true);
		addMember(l,"m_Dog",get_m_Dog,set_m_Dog,true);
		addMember(l,"m_DogAgent",get_m_DogAgent,set_m_DogAgent,true);
		addMember(l,"FORWARD_DOT_THRESHOLD",get_FORWARD_DOT_THRESHOLD,set_FORWARD_DOT_THRESHOLD,true);
		addMember(l,"m_fMaxDogDist",get_m_fMaxDogDist,set_m_fMaxDogDist,true);
		addMember(l,"ARRIVE_EPSILON",get_ARRIVE_EPSILON,set_ARRIVE_EPSILON,true);
		addMember(l,"m_Paused",get_m_Paused,set_m_Paused,true);
		addMember(l,"SteeringAngular",get_SteeringAngular,set_SteeringAngular,true);
		// Runs last so the metatable covers the full table. constructor becomes the function Lua
		// calls to create a VehicleSteering.
		createTypeMetatable(l,constructor, typeof(VehicleSteering));
	}
}
