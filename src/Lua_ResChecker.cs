using System;
using SLua;

#if CHK_RES

[UnityEngine.Scripting.Preserve]
public class Lua_ResChecker : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkRepeatPictures(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkRepeatPictures();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkUsingResources(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkUsingResources();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkPathUsingResource(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.checkPathUsingResource(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int moveUnusedResources(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.moveUnusedResources();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkStandardMaterial(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkStandardMaterial();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkStandardMaterialInScene(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkStandardMaterialInScene();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkOutsideShader(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkOutsideShader();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkNoneMaterial(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkNoneMaterial();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int mobile2Standard(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.mobile2Standard();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkCrunchCompress(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkCrunchCompress();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkABDependencies(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkABDependencies();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkFrameAndSprite(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkFrameAndSprite();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int checkReference(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.checkReference();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int replaceFont(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.replaceFont();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RecordUsedRes(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.RecordUsedRes(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SaveUsedRes(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.SaveUsedRes();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FindMissingScripts(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.FindMissingScripts();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FindPrefabLevelResInScene(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.FindPrefabLevelResInScene();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int FindMissingScriptsInScene(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.FindMissingScriptsInScene();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddLangUsage(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.AddLangUsage(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddLangUIUsage(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.AddLangUIUsage(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CheckLang(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.CheckLang();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int changeTextBoldWithOutline(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			self.changeTextBoldWithOutline();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetSceneDependencies_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Collections.Generic.List<System.String> a2;
			checkType(l,2,out a2);
			ResChecker.GetSceneDependencies(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveSubstring_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			var ret=ResChecker.RemoveSubstring(a1,a2);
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
	static public int setResUsed_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			ResChecker.setResUsed(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_ms_Instance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ResChecker.ms_Instance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_ms_Instance(IntPtr l) {
		try {
			ResChecker v;
			checkType(l,2,out v);
			ResChecker.ms_Instance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_GUID_PREFIX(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,ResChecker.GUID_PREFIX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_toRemove(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.toRemove);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_toRemove(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			UnityEngine.Font v;
			checkType(l,2,out v);
			self.toRemove=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_defaultFont(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.defaultFont);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_defaultFont(IntPtr l) {
		try {
			ResChecker self=(ResChecker)checkSelf(l);
			UnityEngine.Font v;
			checkType(l,2,out v);
			self.defaultFont=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"ResChecker");
		addMember(l,checkRepeatPictures);
		addMember(l,checkUsingResources);
		addMember(l,checkPathUsingResource);
		addMember(l,moveUnusedResources);
		addMember(l,checkStandardMaterial);
		addMember(l,checkStandardMaterialInScene);
		addMember(l,checkOutsideShader);
		addMember(l,checkNoneMaterial);
		addMember(l,mobile2Standard);
		addMember(l,checkCrunchCompress);
		addMember(l,checkABDependencies);
		addMember(l,checkFrameAndSprite);
		addMember(l,checkReference);
		addMember(l,replaceFont);
		addMember(l,RecordUsedRes);
		addMember(l,SaveUsedRes);
		addMember(l,FindMissingScripts);
		addMember(l,FindPrefabLevelResInScene);
		addMember(l,FindMissingScriptsInScene);
		addMember(l,AddLangUsage);
		addMember(l,AddLangUIUsage);
		addMember(l,CheckLang);
		addMember(l,changeTextBoldWithOutline);
		addMember(l,GetSceneDependencies_s);
		addMember(l,RemoveSubstring_s);
		addMember(l,setResUsed_s);
		addMember(l,"ms_Instance",get_ms_Instance,set_ms_Instance,false);
		addMember(l,"GUID_PREFIX",get_GUID_PREFIX,null,false);
		addMember(l,"toRemove",get_toRemove,set_toRemove,true);
		addMember(l,"defaultFont",get_defaultFont,set_defaultFont,true);
		createTypeMetatable(l,null, typeof(ResChecker),typeof(UnityEngine.MonoBehaviour));
	}
}
#endif
