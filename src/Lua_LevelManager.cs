/*
 * Exposes LevelManager to Lua scripts: reg builds the LevelManager type table, binds each wrapper
 * method and each field getter/setter pair, then creates a metatable chained to MonoBehaviour.
 * Each wrapper uses the same convention. The receiver sits at Lua stack slot 1 and is fetched by
 * checkSelf, and arguments are read from slot 2 upward. The wrapper pushes true as a status value
 * before any result and returns how many values it pushed. Exceptions from argument conversion or
 * from LevelManager itself are caught and passed to error. The instance and m_Instance pairs are
 * static and never read a receiver.
 */
using System;
using SLua;
using System.Collections.Generic;
/// <summary>
/// Keeps Unity's managed code stripping from removing this class and its members even when no C#
/// code calls them directly.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_LevelManager : LuaObject {
    /// <summary>
    /// getTypeTable leaves the type table on the Lua stack for every addMember below, and
    /// createTypeMetatable consumes it at the end, so any new registration belongs between those
    /// two calls.
    /// </summary>
    static public void reg(IntPtr l) {
        getTypeTable(l,"LevelManager");
        // Methods are registered under the C# name of the delegate passed, so Lua calls them as
        // mgr:BeginSoldierRandomMove(...), and the colon syntax puts mgr in slot 1 where checkSelf
        // expects it.
        addMember(l,BeginSoldierRandomMove);
        addMember(l,SoldierEscape);
        addMember(l,AddSoldier);
        addMember(l,OnDestroy);
        addMember(l,SetTerrainDark);
        addMember(l,SetFogOfWarTransform);
        addMember(l,SerializeFog);
        addMember(l,DeserializeFog);
        addMember(l,ClearFog);
        addMember(l,PlayCameraAnimation);
        addMember(l,PlayCameraFov);
        addMember(l,Shake);
        addMember(l,CameraFocusTo);
        addMember(l,ResetBattleCamera);
        addMember(l,FindGameObject);
        addMember(l,SetBattleCameraEnable);
        addMember(l,MoveCameraPos);
        addMember(l,MoveCameraOriginalPos);
        addMember(l,SetUIVisible);
        addMember(l,SetCameraSize);
        addMember(l,GetCameraSize);
        addMember(l,SetCameraAnimationEnable);
        addMember(l,EnterDimensionSpace);
        addMember(l,ExitDimensionSpace);
        // Field bindings take a Lua-visible name, a getter, a setter and a flag that is true for
        // instance members, so Lua reads and writes them as mgr.mainCamera.
        addMember(l,"mainCamera",get_mainCamera,set_mainCamera,true);
        addMember(l,"levelCamera",get_levelCamera,set_levelCamera,true);
        addMember(l,"FPSCamera",get_FPSCamera,set_FPSCamera,true);
        addMember(l,"shadowProjector",get_shadowProjector,set_shadowProjector,true);
        addMember(l,"levelTankRoot",get_levelTankRoot,set_levelTankRoot,true);
        addMember(l,"battleTankRoot",get_battleTankRoot,set_battleTankRoot,true);
        addMember(l,"battleSoldierRoot",get_battleSoldierRoot,set_battleSoldierRoot,true);
        addMember(l,"terrain",get_terrain,set_terrain,true);
        addMember(l,"fogOfWar",get_fogOfWar,set_fogOfWar,true);
        addMember(l,"battleCamera",get_battleCamera,set_battleCamera,true);
        addMember(l,"isBattleLevel",get_isBattleLevel,set_isBattleLevel,true);
        addMember(l,"cameraRootTrans",get_cameraRootTrans,set_cameraRootTrans,true);
        addMember(l,"m_PathPointManager",get_m_PathPointManager,set_m_PathPointManager,true);
        addMember(l,"levelObjects",get_levelObjects,set_levelObjects,true);
        // These two pass false, marking them static; their getters and setters below never call
        // checkSelf and act on LevelManager's static members.
        addMember(l,"instance",get_instance,set_instance,false);
        addMember(l,"m_Instance",get_m_Instance,set_m_Instance,false);
        // Passing null supplies no constructor function, and naming MonoBehaviour as the base type
        // lets member lookups that miss here fall back to the base type's table.
        createTypeMetatable(l,null, typeof(LevelManager),typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// Lets an AOT-compiled build, such as one made with IL2CPP, hand this static method to the
    /// native Lua library as a callback.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int BeginSoldierRandomMove(IntPtr l) {
        try {
            // checkSelf reads slot 1 and the cast fails with an exception if that slot does not
            // hold a LevelManager, which the catch below reports back to Lua.
            LevelManager self=(LevelManager)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            System.Single a3;
            checkType(l,4,out a3);
            System.Single a4;
            checkType(l,5,out a4);
            System.Single a5;
            checkType(l,6,out a5);
            System.Single a6;
            checkType(l,7,out a6);
            UnityEngine.Vector3 a7;
            checkType(l,8,out a7);
            UnityEngine.Vector3 a8;
            checkType(l,9,out a8);
            self.BeginSoldierRandomMove(a1,a2,a3,a4,a5,a6,a7,a8);
            // With no C# return value, only the true status is pushed and 1 is returned as the
            // count of results.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            // error turns the exception into the failure result for Lua, and its return value is
            // passed straight back as the pushed-value count.
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SoldierEscape(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Int32 a1;
            checkType(l,2,out a1);
            self.SoldierEscape(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int AddSoldier(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            Soldier a1;
            checkType(l,2,out a1);
            System.Int32 a2;
            checkType(l,3,out a2);
            self.AddSoldier(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int OnDestroy(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            self.OnDestroy();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetTerrainDark(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.SetTerrainDark(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetFogOfWarTransform(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Transform a1;
            checkType(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            self.SetFogOfWarTransform(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SerializeFog(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            var ret=self.SerializeFog();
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
    static public int DeserializeFog(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Int32[] a1;
            checkArray(l,2,out a1);
            self.DeserializeFog(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ClearFog(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            self.ClearFog();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int PlayCameraAnimation(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            self.PlayCameraAnimation(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int PlayCameraFov(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            self.PlayCameraFov(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Shake(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            self.Shake(a1,a2);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    /// <summary>
    /// The only wrapper here that handles C# overloads, choosing between them by argument count
    /// instead of by argument types.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int CameraFocusTo(IntPtr l) {
        try {
            // lua_gettop counts every value on the stack, including the receiver. For example,
            // mgr:CameraFocusTo(t) gives 2 and takes the Transform-only overload, and
            // mgr:CameraFocusTo(t, 0.5) gives 3 and takes the Transform-and-float overload.
            int argc = LuaDLL.lua_gettop(l);
            if(argc==2){
                LevelManager self=(LevelManager)checkSelf(l);
                UnityEngine.Transform a1;
                checkType(l,2,out a1);
                self.CameraFocusTo(a1);
                pushValue(l,true);
                return 1;
            }
            else if(argc==3){
                LevelManager self=(LevelManager)checkSelf(l);
                UnityEngine.Transform a1;
                checkType(l,2,out a1);
                System.Single a2;
                checkType(l,3,out a2);
                self.CameraFocusTo(a1,a2);
                pushValue(l,true);
                return 1;
            }
            // Any other count, such as 1 for the receiver alone or 4, pushes false and a message
            // instead of throwing, and returns 2 so the Lua caller receives both.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l,"No matched override function CameraFocusTo to call");
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ResetBattleCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            self.ResetBattleCamera();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int FindGameObject(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            var ret=self.FindGameObject(a1);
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
    static public int SetBattleCameraEnable(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.SetBattleCameraEnable(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int MoveCameraPos(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Vector3 a1;
            checkType(l,2,out a1);
            System.Single a2;
            checkType(l,3,out a2);
            System.Single a3;
            checkType(l,4,out a3);
            self.MoveCameraPos(a1,a2,a3);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int MoveCameraOriginalPos(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            self.MoveCameraOriginalPos(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetUIVisible(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.SetUIVisible(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SetCameraSize(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            self.SetCameraSize(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetCameraSize(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            // The result is read at call time and pushed after the status flag, so Lua receives
            // two values.
            var ret=self.GetCameraSize();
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
    static public int SetCameraAnimationEnable(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Boolean a1;
            checkType(l,2,out a1);
            self.SetCameraAnimationEnable(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int EnterDimensionSpace(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            self.EnterDimensionSpace();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ExitDimensionSpace(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            self.ExitDimensionSpace();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_mainCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.mainCamera);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_mainCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Camera v;
            checkType(l,2,out v);
            self.mainCamera=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_levelCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.levelCamera);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_levelCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            LevelCamera v;
            checkType(l,2,out v);
            self.levelCamera=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_FPSCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.FPSCamera);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_FPSCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Camera v;
            checkType(l,2,out v);
            self.FPSCamera=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_shadowProjector(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.shadowProjector);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_shadowProjector(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            ShadowProjector v;
            checkType(l,2,out v);
            self.shadowProjector=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_levelTankRoot(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.levelTankRoot);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_levelTankRoot(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l,2,out v);
            self.levelTankRoot=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_battleTankRoot(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.battleTankRoot);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_battleTankRoot(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l,2,out v);
            self.battleTankRoot=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_battleSoldierRoot(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.battleSoldierRoot);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_battleSoldierRoot(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l,2,out v);
            self.battleSoldierRoot=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_terrain(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.terrain);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_terrain(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l,2,out v);
            self.terrain=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_fogOfWar(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.fogOfWar);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_fogOfWar(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            FogOfWar v;
            checkType(l,2,out v);
            self.fogOfWar=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_battleCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.battleCamera);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_battleCamera(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            BattleCamera v;
            checkType(l,2,out v);
            self.battleCamera=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_isBattleLevel(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.isBattleLevel);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_isBattleLevel(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.isBattleLevel=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_cameraRootTrans(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.cameraRootTrans);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_cameraRootTrans(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            UnityEngine.Transform v;
            checkType(l,2,out v);
            self.cameraRootTrans=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_PathPointManager(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_PathPointManager);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_PathPointManager(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            PathPointManager v;
            checkType(l,2,out v);
            self.m_PathPointManager=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_levelObjects(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.levelObjects);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_levelObjects(IntPtr l) {
        try {
            LevelManager self=(LevelManager)checkSelf(l);
            List<UnityEngine.GameObject> v;
            checkType(l,2,out v);
            self.levelObjects=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_instance(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,LevelManager.instance);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_instance(IntPtr l) {
        try {
            LevelManager v;
            checkType(l,2,out v);
            LevelManager.instance=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int get_m_Instance(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,LevelManager.m_Instance);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int set_m_Instance(IntPtr l) {
        try {
            LevelManager v;
            checkType(l,2,out v);
            LevelManager.m_Instance=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
}
