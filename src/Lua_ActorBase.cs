/*
 * Makes ActorBase's movement, facing, death and child-lookup methods and its public fields
 * callable from Lua through SLua. Every wrapper takes the ActorBase from stack index 1, reads any
 * further arguments from index 2 on, calls the member, then pushes true followed by any result. An
 * exception thrown inside a wrapper is caught and handed back through error. reg puts every
 * wrapper into the ActorBase type table and links that table under MonoBehaviour, so a Lua script
 * finds these members on any ActorBase object once reg has run on its Lua state.
 */
using System;
using SLua;

/// <summary>
/// Keeps Unity's managed code stripping from removing this class, whose members are reached through
/// the delegates handed to SLua in reg.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]
public class Lua_ActorBase : LuaObject {
	/// <summary>
	/// Marks the method as a native callback of the LuaCSFunction shape, which AOT builds such as
	/// IL2CPP need before Lua can call a static C# method; the int it returns is how many values it
	/// left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int FindChild(IntPtr l) {
		try {
			// checkSelf takes the object at index 1, the receiver of a colon call such as
			// actor:FindChild(name); this is why the first real argument is read from index 2.
			ActorBase self=(ActorBase)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// Whatever FindChild returns, null included, goes back to Lua as the second value
			// after the success flag.
			var ret=self.FindChild(a1);
			pushValue(l,true);
			pushValue(l,ret);
			// Two values: the true flag and FindChild's result.
			return 2;
		}
		catch(Exception e) {
			// Turns the exception into a failed result for Lua, so it does not unwind through
			// native code; every wrapper below ends with this same catch.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int Init(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Int32 a1;
			// Init's four arguments are read in order from indexes 2 to 5, so a Lua call must pass
			// them in the order Init declares; a wrong type at any index stops the call before
			// self.Init runs.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Boolean a4;
			checkType(l,5,out a4);
			self.Init(a1,a2,a3,a4);
			pushValue(l,true);
			// Init returns nothing, so only the success flag is left on the stack.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetMoveParam(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			// The four floats go to SetMoveParam in the order they were passed from Lua; nothing
			// here checks their range.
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
			ActorBase self=(ActorBase)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			// The priority is passed through as it is; any clamping is up to SetAvoidancePriority.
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
			ActorBase self=(ActorBase)checkSelf(l);
			UnityEngine.Vector3 a1;
			// checkType converts the Lua value at index 2 into a Vector3 before SetDestination
			// sees it.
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
	static public int RotateOnTheSpot(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			// RotateOnTheSpot gets one float, read from index 2.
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
	static public int FacingTargetOnTheSpot(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			self.FacingTargetOnTheSpot(a1);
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
			ActorBase self=(ActorBase)checkSelf(l);
			// StopMove, ResumeMove and Dead take no arguments besides the actor itself.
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
			ActorBase self=(ActorBase)checkSelf(l);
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
	static public int Dead(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			self.Dead();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int SetRotation(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			UnityEngine.Quaternion a1;
			// The rotation must reach C# as a Quaternion, not as Euler angles.
			checkType(l,2,out a1);
			self.SetRotation(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_Animation(IntPtr l) {
		try {
			// Field getters take no arguments besides the actor; they push the success flag and
			// then the field's current value.
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Animation);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_Animation(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			UnityEngine.Animation v;
			// Setters read the new value from index 2 and write the field directly, with no
			// checks; ActorBase only meets the new value the next time its own code reads the
			// field.
			checkType(l,2,out v);
			self.m_Animation=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_MaxSpeed(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			// m_MaxSpeed, m_Acceleration, m_TurnSpeed and m_AttackRange all travel as
			// System.Single, so a Lua number loses precision on the way in.
			pushValue(l,self.m_MaxSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_MaxSpeed(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.m_MaxSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_Acceleration(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Acceleration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_Acceleration(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.m_Acceleration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_TurnSpeed(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_TurnSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_TurnSpeed(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.m_TurnSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_AttackRange(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_AttackRange);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_AttackRange(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.m_AttackRange=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_TargetActor(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_TargetActor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_TargetActor(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			// The new target Transform is stored as it is; nothing here checks that it belongs to
			// an actor.
			self.m_TargetActor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_Transform(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Transform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_Transform(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.m_Transform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_Team(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Team);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_Team(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// Writing m_Team from Lua changes only the field; anything that read the team earlier
			// keeps the value it read.
			self.m_Team=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_bUnscaledTimeAnim(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_bUnscaledTimeAnim);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_bUnscaledTimeAnim(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.m_bUnscaledTimeAnim=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int get_m_strAnimName(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_strAnimName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute]
	static public int set_m_strAnimName(IntPtr l) {
		try {
			ActorBase self=(ActorBase)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.m_strAnimName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.PreserveAttribute]
	static public void reg(IntPtr l) {
		getTypeTable(l,"ActorBase");
		addMember(l,FindChild);
		addMember(l,Init);
		addMember(l,SetMoveParam);
		addMember(l,SetAvoidancePriority);
		addMember(l,SetDestination);
		addMember(l,RotateOnTheSpot);
		addMember(l,FacingTargetOnTheSpot);
		addMember(l,StopMove);
		addMember(l,ResumeMove);
		addMember(l,Dead);
		addMember(l,SetRotation);
		// The final true marks the field as an instance member, so Lua reaches it through an
		// ActorBase object rather than through the type.
		addMember(l,"m_Animation",get_m_Animation,set_m_Animation,true);
		addMember(l,"m_MaxSpeed",get_m_MaxSpeed,set_m_MaxSpeed,true);
		addMember(l,"m_Acceleration",get_m_Acceleration,set_m_Acceleration,true);
		addMember(l,"m_TurnSpeed",get_m_TurnSpeed,set_m_TurnSpeed,true);
		addMember(l,"m_AttackRange",get_m_AttackRange,set_m_AttackRange,true);
		addMember(l,"m_TargetActor",get_m_TargetActor,set_m_TargetActor,true);
		addMember(l,"m_Transform",get_m_Transform,set_m_Transform,true);
		addMember(l,"m_Team",get_m_Team,set_m_Team,true);
		addMember(l,"m_bUnscaledTimeAnim",get_m_bUnscaledTimeAnim,set_m_bUnscaledTimeAnim,true);
		addMember(l,"m_strAnimName",get_m_strAnimName,set_m_strAnimName,true);
		// No constructor is given, so Lua cannot create an ActorBase itself; naming MonoBehaviour
		// as parent lets lookups of members not found here continue in MonoBehaviour's table.
		createTypeMetatable(l,null, typeof(ActorBase),typeof(UnityEngine.MonoBehaviour));
	}
}
