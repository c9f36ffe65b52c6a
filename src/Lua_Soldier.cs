/*
 * Exposes Soldier's IsAlive method and its m_fMoveFactor field to Lua. reg registers both, with
 * ActorBase passed as the parent type.
 */
using System;
using SLua;
[UnityEngine.Scripting.Preserve]
public class Lua_Soldier : LuaObject {
    static public void reg(IntPtr l) {
        getTypeTable(l,"Soldier");
        addMember(l,IsAlive);
        // The true flag marks an instance member, matching the getter and setter, which take the
        // Soldier from slot 1.
        addMember(l,"m_fMoveFactor",get_m_fMoveFactor,set_m_fMoveFactor,true);
        createTypeMetatable(l,null, typeof(Soldier),typeof(ActorBase));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int IsAlive(IntPtr l) {
        try {
            Soldier self=(Soldier)checkSelf(l);
            var ret=self.IsAlive();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_fMoveFactor(IntPtr l) {
        try {
            Soldier self=(Soldier)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_fMoveFactor);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_fMoveFactor(IntPtr l) {
        try {
            Soldier self=(Soldier)checkSelf(l);
            System.Single v;
            // Slot 1 holds the Soldier, so the new Single is read from slot 2. For example,
            // assigning 0.5 from Lua stores 0.5f.
            checkType(l,2,out v);
            self.m_fMoveFactor=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
}
