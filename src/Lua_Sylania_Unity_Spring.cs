/*
 * Exposes Sylania.Unity.Spring to Lua. reg adds one static factory and four read-write fields,
 * each wired to a wrapper below through a static delegate field. CreateSpring_s picks between two
 * C# overloads by counting the arguments on the Lua stack. The field wrappers take the component
 * from stack index 1 and a new value from index 2. Every wrapper reports success with a leading
 * true, and failures come back either through error(l,e) or, for an unmatched argument count, as a
 * false flag with a message.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using SLua;
using Lua = SLua.LuaSvr;

[Preserve]
public class Lua_Sylania_Unity_Spring : LuaObject
{
    static LuaCSFunction createSpringFunction=new LuaCSFunction(CreateSpring_s);
    static LuaCSFunction getMotionKFunction=new LuaCSFunction(get_motionK);
    static LuaCSFunction setMotionKFunction=new LuaCSFunction(set_motionK);
    static LuaCSFunction getDampFunction=new LuaCSFunction(get_damp);
    static LuaCSFunction setDampFunction=new LuaCSFunction(set_damp);
    static LuaCSFunction getFromScaleFunction=new LuaCSFunction(get_fromScale);
    static LuaCSFunction setFromScaleFunction=new LuaCSFunction(set_fromScale);
    static LuaCSFunction getToScaleFunction=new LuaCSFunction(get_toScale);
    static LuaCSFunction setToScaleFunction=new LuaCSFunction(set_toScale);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int CreateSpring_s(IntPtr l)
    {
        try
        {
            // lua_gettop returns how many values Lua passed. A static call has no self, so the
            // arguments begin at index 1 rather than 2.
            int argc = LuaDLL.lua_gettop(l);
            // Three arguments select CreateSpring(GameObject, float, float). For example, a call
            // with (go, 0.5, 0.8) maps go to a1 and the two numbers to a2 and a3 as floats.
            if(argc==3){
                UnityEngine.GameObject a1;
                checkType(l,1,out a1);
                System.Single a2;
                checkType(l,2,out a2);
                System.Single a3;
                checkType(l,3,out a3);
                var ret=Sylania.Unity.Spring.CreateSpring(a1,a2,a3);
                pushValue(l,true);
                pushValue(l,ret);
                return 2;
            }
            else if(argc==5){
                UnityEngine.GameObject a1;
                checkType(l,1,out a1);
                UnityEngine.Vector3 a2;
                checkType(l,2,out a2);
                UnityEngine.Vector3 a3;
                checkType(l,3,out a3);
                System.Single a4;
                checkType(l,4,out a4);
                System.Single a5;
                checkType(l,5,out a5);
                var ret=Sylania.Unity.Spring.CreateSpring(a1,a2,a3,a4,a5);
                pushValue(l,true);
                pushValue(l,ret);
                return 2;
            }
            // Any other count, such as 0, 2 or 4, lands here. Instead of throwing, the wrapper
            // returns false followed by a message string as its two results.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function CreateSpring to call");
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_motionK(IntPtr l)
    {
        try
        {
            Sylania.Unity.Spring self=(Sylania.Unity.Spring)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.motionK);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_motionK(IntPtr l)
    {
        try
        {
            Sylania.Unity.Spring self=(Sylania.Unity.Spring)checkSelf(l);
            System.Single v;
            // motionK and damp are Single fields, and checkType narrows the Lua number to a float
            // before the assignment.
            checkType(l,2,out v);
            self.motionK=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_damp(IntPtr l)
    {
        try
        {
            Sylania.Unity.Spring self=(Sylania.Unity.Spring)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.damp);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_damp(IntPtr l)
    {
        try
        {
            Sylania.Unity.Spring self=(Sylania.Unity.Spring)checkSelf(l);
            System.Single v;
            checkType(l,2,out v);
            self.damp=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_fromScale(IntPtr l)
    {
        try
        {
            Sylania.Unity.Spring self=(Sylania.Unity.Spring)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.fromScale);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_fromScale(IntPtr l)
    {
        try
        {
            Sylania.Unity.Spring self=(Sylania.Unity.Spring)checkSelf(l);
            UnityEngine.Vector3 v;
            // fromScale and toScale take a Vector3 from index 2. As a value type it is copied into
            // the component, so later edits to the Lua vector need another assignment.
            checkType(l,2,out v);
            self.fromScale=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int get_toScale(IntPtr l)
    {
        try
        {
            Sylania.Unity.Spring self=(Sylania.Unity.Spring)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.toScale);
            return 2;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    static public int set_toScale(IntPtr l)
    {
        try
        {
            Sylania.Unity.Spring self=(Sylania.Unity.Spring)checkSelf(l);
            UnityEngine.Vector3 v;
            checkType(l,2,out v);
            self.toScale=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e)
        {
            return error(l,e);
        }
    }

	[Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.Unity.Spring");
		// The name-based addMember registers CreateSpring_s as a static function because of its _s
		// suffix, so Lua calls it on the type and not on an instance.
		addMember(l,createSpringFunction);
		addMember(l,"motionK",getMotionKFunction,setMotionKFunction,true);
		addMember(l,"damp",getDampFunction,setDampFunction,true);
		addMember(l,"fromScale",getFromScaleFunction,setFromScaleFunction,true);
		addMember(l,"toScale",getToScaleFunction,setToScaleFunction,true);
		// This runs after all members are added and gives MonoBehaviour as the base type, linking
		// this binding to that one for inherited members.
		createTypeMetatable(l,null, typeof(Sylania.Unity.Spring),typeof(UnityEngine.MonoBehaviour));
	}
}
