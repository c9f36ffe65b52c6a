/*
 * Exposes the static ParticleMask.SetClip to Lua as SetClip_s, which takes the panel and mask
 * RectTransforms from stack slots 1 and 2 and pushes true once clipping is applied.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_ParticleMask : LuaObject {
	[SLua.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetClip_s(IntPtr l) {
		try {
			UnityEngine.RectTransform panel;
			checkType(l, 1, out panel);
			UnityEngine.RectTransform mask;
			checkType(l, 2, out mask);
			ParticleMask.SetClip(panel, mask);
			pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l, e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l, "ParticleMask");
		addMember(l, SetClip_s);
		createTypeMetatable(l, null, typeof(ParticleMask), typeof(UnityEngine.MonoBehaviour));
	}
}
