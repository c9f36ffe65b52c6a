/*
 * Exposes Sylania.App to Lua through SLua. reg builds a type table named Sylania.App, registers
 * each static wrapper in it, and closes it into a metatable parented on MonoBehaviour. Each
 * wrapper reads its inputs off the Lua stack, calls the matching App member, and pushes a success
 * flag followed by any result. Instance wrappers take the App object from stack slot 1 through
 * checkSelf, so their own arguments start at slot 2, while the _s wrappers call static App members
 * and read from slot 1. No state is kept in the binding itself.
 */
using System;

using SLua;


using UnityEngine.Scripting;

using Sylania;

/// <summary>
/// SLua binding for Sylania.App. Every entry point returns the count of values pushed, and the first
/// is always true on success. Any exception is caught and turned into a Lua error through
/// error(l,e), so none unwinds across the native boundary.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute]

public class Lua_Sylania_App : LuaObject {

    /// <summary>
    /// MonoPInvokeCallback lets native Lua code call this static method under ahead-of-time
    /// compilation, and Preserve keeps the linker from stripping it; every wrapper below carries
    /// the same pair.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int Awake(IntPtr l) {
        try {
            // checkSelf reads slot 1, the object the method was called on (obj:Awake() in Lua); if
            // that slot holds some other object, the cast throws, and the catch turns that into a
            // Lua error.
            Sylania.App self = (Sylania.App)checkSelf(l);
            self.Awake();
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int StartHotUpdate(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            System.Action<System.Boolean> a1;
            // Slot 1 is self, so the Lua function comes from slot 2; checkDelegate wraps it as an
            // Action<bool> that App can call later with a bool of its own.
            checkDelegate(l,2,out a1);
            self.StartHotUpdate(a1);
            // The flag only reports that StartHotUpdate returned without throwing; the bool handed
            // to the callback is a separate value.
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int StartScript(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            self.StartScript();
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int IsUseAssetDatabase(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            // Unlike the useAssetDatabase getter further down, which reads the stored field, this
            // goes through App's own method, so whatever that method computes is what Lua gets.
            var ret = self.IsUseAssetDatabase();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetInstance_s(IntPtr l) {
        try {
            // Static: there is no checkSelf and nothing is read from the stack, so any arguments
            // Lua passes, including a receiver from a colon call, are ignored.
            Sylania.App ret = Sylania.App.GetInstance();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetExecutor_s(IntPtr l) {
        try {
            // The service getters from here through GetHttpConnection_s share this shape: no
            // input, one object pushed after the flag, fetched from App at the moment of the call.
            Sylania.JobExecutor ret = Sylania.App.GetExecutor();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetSerializer_s(IntPtr l) {
        try {
            Sylania.Serializer ret = Sylania.App.GetSerializer();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetStringProvider_s(IntPtr l) {
        try {
            Sylania.Localization.StringProvider ret = Sylania.App.GetStringProvider();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetPackageManager_s(IntPtr l) {
        try {
            Sylania.Assets.PackageManager ret = Sylania.App.GetPackageManager();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetFileSystem_s(IntPtr l) {
        try {
            Sylania.Assets.IFileSystem ret = Sylania.App.GetFileSystem();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetLogger_s(IntPtr l) {
        try {
            Sylania.Diagnostics.Logger ret = Sylania.App.GetLogger();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetHttpConnection_s(IntPtr l) {
        try {
            Sylania.Net.HttpConnection ret = Sylania.App.GetHttpConnection();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetCachePath_s(IntPtr l) {
        try {
            // A System.String is pushed as a Lua string, so script code can join the path with
            // other strings using the .. operator.
            System.String ret = Sylania.App.GetCachePath();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetStoragePath_s(IntPtr l) {
        try {
            System.String ret = Sylania.App.GetStoragePath();
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int AddSearchPath_s(IntPtr l) {
        try {
            System.String a1;
            // Static, so the path is read from slot 1; a colon call such as App:AddSearchPath(p)
            // would put the App table in slot 1, the string read would fail, and Lua would get an
            // error.
            checkType(l, 1, out a1);
            Sylania.App.AddSearchPath(a1);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int SetTracebackEnabled_s(IntPtr l) {
        try {
            System.Boolean a1;
            // Same slot-1 rule as AddSearchPath_s; the flag read here is handed to App unchanged.
            checkType(l, 1, out a1);
            Sylania.App.SetTracebackEnabled(a1);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_ConfigRoot(IntPtr l) {
        try {
            // ConfigRoot ends with a slash, so a config name and ConfigExt can be joined right
            // after it. For example
            // "Assets/Data/Config/" + "items" + ".json" gives "Assets/Data/Config/items.json".
            pushValue(l, true);
            pushValue(l, Sylania.App.ConfigRoot);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_ConfigExt(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, Sylania.App.ConfigExt);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_LangRoot(IntPtr l) {
        try {
            pushValue(l, true);
            // LangRoot, like ConfigRoot, ConfigExt and LangBase, is read-only from Lua: reg
            // registers it with a null setter, so a script cannot assign it.
            pushValue(l, Sylania.App.LangRoot);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_LangBase(IntPtr l) {
        try {
            pushValue(l, true);
            pushValue(l, Sylania.App.LangBase);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_debug(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            pushValue(l, true);
            // Instance fields are read from the object on every access, so a change made on the C#
            // side shows up in the next Lua read.
            pushValue(l, self.debug);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_debug(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            System.Boolean v;
            // For a property assignment such as obj.debug = x, the value arrives in slot 2, right
            // after self in slot 1.
            checkType(l,2,out v);
            self.debug=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_isSmallMemory(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isSmallMemory);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_isSmallMemory(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.isSmallMemory=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_useAssetDatabase(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.useAssetDatabase);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_useAssetDatabase(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.useAssetDatabase=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_standalone(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.standalone);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_standalone(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            System.Boolean v;
            checkType(l,2,out v);
            self.standalone=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_appId(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.appId);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_appId(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            System.String v;
            // appId and startupScript are the only string-typed properties bound here; the other
            // four settable members are bools.
            checkType(l,2,out v);
            self.appId=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_startupScript(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.startupScript);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_startupScript(IntPtr l) {
        try {
            Sylania.App self = (Sylania.App)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.startupScript=v;
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute()]
    static public void reg(IntPtr l) {
        // Opens the table under the full name "Sylania.App". Members are added to it until
        // createTypeMetatable closes it, so this call must come first.
        getTypeTable(l,"Sylania.App");
        // Called with only a function, addMember takes the Lua-side name from the wrapper method
        // itself; the _s wrappers are the static ones, and all the others expect self in slot 1.
        addMember(l,Awake);
        addMember(l,StartHotUpdate);
        addMember(l,StartScript);
        addMember(l,IsUseAssetDatabase);
        addMember(l,GetInstance_s);
        addMember(l,GetExecutor_s);
        addMember(l,GetSerializer_s);
        addMember(l,GetStringProvider_s);
        addMember(l,GetPackageManager_s);
        addMember(l,GetFileSystem_s);
        addMember(l,GetLogger_s);
        addMember(l,GetHttpConnection_s);
        addMember(l,GetCachePath_s);
        addMember(l,GetStoragePath_s);
        addMember(l,AddSearchPath_s);
        addMember(l,SetTracebackEnabled_s);
        // Named form with a getter, a setter and a flag. The four static values pass null and
        // false, and each instance field below passes a setter and true, so the flag marks
        // instance members.
        addMember(l,"ConfigRoot",get_ConfigRoot,null,false);
        addMember(l,"ConfigExt",get_ConfigExt,null,false);
        addMember(l,"LangRoot",get_LangRoot,null,false);
        addMember(l,"LangBase",get_LangBase,null,false);
        addMember(l,"debug",get_debug,set_debug,true);
        addMember(l,"isSmallMemory",get_isSmallMemory,set_isSmallMemory,true);
        addMember(l,"useAssetDatabase",get_useAssetDatabase,set_useAssetDatabase,true);
        addMember(l,"standalone",get_standalone,set_standalone,true);
        addMember(l,"appId",get_appId,set_appId,true);
        addMember(l,"startupScript",get_startupScript,set_startupScript,true);
        // null stands where a constructor would go, so Lua gets no constructor for App and obtains
        // instances from calls such as GetInstance. MonoBehaviour is passed as the parent type, so
        // members not found here are looked up through that type's binding.
        createTypeMetatable(l,null, typeof(Sylania.App),typeof(UnityEngine.MonoBehaviour));
    }
}
