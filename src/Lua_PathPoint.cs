/*
 * Exposes the PathPoint component to Lua scripts through SLua. reg fills a type table with method
 * callbacks and named getter/setter pairs, then builds the metatable with
 * UnityEngine.MonoBehaviour as the base type. Each callback takes the target object from stack
 * slot 1 with checkSelf and reads any arguments from slot 2 onward. It then calls into the
 * PathPoint and pushes true, followed by any result, so Lua receives a status flag ahead of the
 * value. The int each callback returns is the count of values it pushed. Exceptions are caught and
 * passed to error, whose count is returned instead.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_PathPoint : LuaObject {
    static public void reg(IntPtr l) {
        // getTypeTable opens the "PathPoint" table that every addMember below writes into, and
        // createTypeMetatable finishes it, so this call has to come first and that one last.
        getTypeTable(l,"PathPoint");
        addMember(l,SetNeighbor);
        addMember(l,ClearNeighbor);
        addMember(l,GetPathDrawer);
        addMember(l,IsNeighbor);
        // Each property is registered by its Lua-side name with a getter and a setter callback;
        // the trailing true marks it as an instance member, read through an object rather than the
        // type.
        addMember(l,"m_ID",get_m_ID,set_m_ID,true);
        addMember(l,"m_Type",get_m_Type,set_m_Type,true);
        addMember(l,"m_CustomType",get_m_CustomType,set_m_CustomType,true);
        addMember(l,"m_BlockPointID",get_m_BlockPointID,set_m_BlockPointID,true);
        addMember(l,"m_EntityID",get_m_EntityID,set_m_EntityID,true);
        addMember(l,"m_Neighbors",get_m_Neighbors,set_m_Neighbors,true);
        addMember(l,"position",get_position,set_position,true);
        addMember(l,"m_Transform",get_m_Transform,set_m_Transform,true);
        addMember(l,"m_PassBy",get_m_PassBy,set_m_PassBy,true);
        // Passing MonoBehaviour as the base type ties this binding to the MonoBehaviour one, so
        // PathPoint objects are treated as MonoBehaviours on the Lua side.
        createTypeMetatable(l,null, typeof(PathPoint),typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetNeighbor(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            PathPoint a1;
            checkType(l,2,out a1);
            self.SetNeighbor(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ClearNeighbor(IntPtr l) {
        try {
            // The count includes the object itself, so p:ClearNeighbor() gives 1 and picks the
            // no-argument overload, while p:ClearNeighbor(other) gives 2 and picks the overload
            // taking a PathPoint.
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                PathPoint self=(PathPoint)checkSelf(l);
                self.ClearNeighbor();
                pushValue(l,true);
                return 1;
            }
            else if(argc==2){
                PathPoint self=(PathPoint)checkSelf(l);
                PathPoint a1;
                checkType(l,2,out a1);
                self.ClearNeighbor(a1);
                pushValue(l,true);
                return 1;
            }
            // Any other count, for example p:ClearNeighbor(a, b) giving 3, matches no overload and
            // returns false plus a message as two values rather than raising an exception.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function ClearNeighbor to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetPathDrawer(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            var ret=self.GetPathDrawer();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int IsNeighbor(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            System.Int32 a1;
            // Unlike SetNeighbor, IsNeighbor takes an Int32 in slot 2, so Lua passes a number
            // here, not a PathPoint; a value that checkType cannot read as an integer ends in the
            // catch below.
            checkType(l,2,out a1);
            var ret=self.IsNeighbor(a1);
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
    static public int get_m_ID(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_ID);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_ID(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.m_ID=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Type(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            // The enum is pushed as its integer value, so Lua sees a plain number, not a name.
            pushEnum(l,(int)self.m_Type);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Type(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            PathPoint.EType v;
            // checkEnum turns the number from slot 2 back into EType, pairing with the pushEnum in
            // the getter.
            checkEnum(l,2,out v);
            self.m_Type=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_CustomType(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_CustomType);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_CustomType(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            System.String v;
            // A String is read here, so m_CustomType takes text from Lua where m_Type takes a
            // number.
            checkType(l,2,out v);
            self.m_CustomType=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_BlockPointID(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_BlockPointID);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_BlockPointID(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.m_BlockPointID=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_EntityID(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_EntityID);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_EntityID(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.m_EntityID=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Neighbors(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_Neighbors);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Neighbors(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            List<PathPoint> v;
            checkType(l,2,out v);
            // The field is replaced by the list object checkType produced from slot 2, and the old
            // list is no longer held by this field; nothing is merged.
            self.m_Neighbors=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_position(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.position);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_position(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            UnityEngine.Vector3 v;
            // The Vector3 comes from slot 2, so position is set by assigning a whole vector, not
            // by changing single components through this call.
            checkType(l,2,out v);
            self.position=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Transform(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_Transform);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Transform(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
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
    [UnityEngine.Scripting.Preserve]
    static public int get_m_PassBy(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_PassBy);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_PassBy(IntPtr l) {
        try {
            PathPoint self=(PathPoint)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            // m_PassBy takes a Boolean read from slot 2 and stored as is.
            self.m_PassBy=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
}
