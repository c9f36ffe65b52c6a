/*
 * Exposes PathPointManager to Lua through SLua, using the same stack pattern as the PathPoint
 * binding: the object is in slot 1, arguments follow, and every call returns true before any
 * result. The manager's methods look up points by integer id or by nearest position, show or hide
 * points, set a point's pass-by flag, and link or unlink neighbours. AutoNeighbor and
 * ClearNeighbor check the Lua argument count to choose between a whole-manager overload and one
 * that takes a single PathPoint. The point list and the neighbour search distance are exposed as
 * read/write fields.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_PathPointManager : LuaObject {
    static public void reg(IntPtr l) {
        // The table opened here receives all the registrations below and is finished by
        // createTypeMetatable, so the order of these calls matters.
        getTypeTable(l,"PathPointManager");
        addMember(l,FindPathPoint);
        addMember(l,HideAllPoints);
        addMember(l,SetPathPointPassby);
        addMember(l,ShowPathPoint);
        addMember(l,FindNearestPathPoint);
        addMember(l,AutoNeighbor);
        addMember(l,ClearNeighbor);
        addMember(l,"m_listPathPoints",get_m_listPathPoints,set_m_listPathPoints,true);
        addMember(l,"m_FindNeighborDistance",get_m_FindNeighborDistance,set_m_FindNeighborDistance,true);
        createTypeMetatable(l,null, typeof(PathPointManager),typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int FindPathPoint(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            // The id comes from slot 2 as an Int32, and the result is pushed after true, so Lua
            // reads the found point as the second return value.
            var ret=self.FindPathPoint(a1);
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
    static public int HideAllPoints(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            self.HideAllPoints();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetPathPointPassby(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            System.Boolean a2;
            // The arguments are positional: the id is in slot 2 and the pass-by flag in slot 3, so
            // mgr:SetPathPointPassby(5, true) passes 5 and true.
            checkType(l,3,out a2);
            self.SetPathPointPassby(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ShowPathPoint(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.ShowPathPoint(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int FindNearestPathPoint(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            UnityEngine.Vector3 a1;
            checkType(l,2,out a1);
            // A Vector3 from slot 2 is the query position; the point found is returned as the
            // second value after true.
            var ret=self.FindNearestPathPoint(a1);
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
    static public int AutoNeighbor(IntPtr l) {
        try {
            // The count includes the manager, so mgr:AutoNeighbor() gives 1 and takes the
            // no-argument overload, while mgr:AutoNeighbor(p) gives 2 and takes the PathPoint
            // overload.
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                PathPointManager self=(PathPointManager)checkSelf(l);
                self.AutoNeighbor();
                pushValue(l,true);
                return 1;
            }
            else if(argc==2){
                PathPointManager self=(PathPointManager)checkSelf(l);
                PathPoint a1;
                checkType(l,2,out a1);
                self.AutoNeighbor(a1);
                pushValue(l,true);
                return 1;
            }
            // Any other count matches no overload and gets false plus a message as two values
            // instead of an exception.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function AutoNeighbor to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ClearNeighbor(IntPtr l) {
        try {
            // The same count rule applies: 1 calls ClearNeighbor() and 2 calls ClearNeighbor(p)
            // with the PathPoint from slot 2.
            int argc = LuaDLL.lua_gettop(l);
            if(argc==1){
                PathPointManager self=(PathPointManager)checkSelf(l);
                self.ClearNeighbor();
                pushValue(l,true);
                return 1;
            }
            else if(argc==2){
                PathPointManager self=(PathPointManager)checkSelf(l);
                PathPoint a1;
                checkType(l,2,out a1);
                self.ClearNeighbor(a1);
                pushValue(l,true);
                return 1;
            }
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function ClearNeighbor to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_listPathPoints(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_listPathPoints);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_listPathPoints(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            List<PathPoint> v;
            checkType(l,2,out v);
            // The field is set to the list object read from slot 2, replacing the one it held
            // before.
            self.m_listPathPoints=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_FindNeighborDistance(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_FindNeighborDistance);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_FindNeighborDistance(IntPtr l) {
        try {
            PathPointManager self=(PathPointManager)checkSelf(l);
            System.Single v;
            // The distance is read as a Single, so a Lua number is narrowed to float precision
            // before it is stored.
            checkType(l,2,out v);
            self.m_FindNeighborDistance=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
}
